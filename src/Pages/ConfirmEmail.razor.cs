/*
 * Verifies an email address from link parameters and shows the outcome. Email and Code come from
 * optional route segments. Initialization records the current URI in PageHistoryState, then either
 * sets the result to false at once when either value is missing or empty, or awaits
 * IAuthenticationService.EmailVerification and stores whether the response reported success. The
 * three-state _isVerified field links the two phases: rendering shows the success block for true,
 * the error block for false, and only the surrounding frame and links while it is still null.
 */
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Components.Headers;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// Both segments are optional, so /confirmemail, /confirmemail/{email} and the full form all
    /// reach this page; with fewer than two segments one parameter stays null and no verification
    /// is attempted.
    /// </summary>
    [Route("/confirmemail/{email?}/{code?}")]
    public class ConfirmEmail : ComponentBase
    {
        /// <summary>
        /// Green check icon, shown only when _isVerified is true.
        /// </summary>
        private const string SuccessIconMarkup = "<div class=\"icon icon--order-success svg add_bottom_15\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"72\" height=\"72\"><g fill=\"none\" stroke=\"#8EC343\" stroke-width=\"2\"><circle cx=\"36\" cy=\"36\" r=\"35\" style=\"stroke-dasharray:240px, 240px; stroke-dashoffset: 480px;\"></circle>\r\n                                    <path d=\"M17.417,37.778l9.93,9.909l25.444-25.393\" style=\"stroke-dasharray:50px, 50px; stroke-dashoffset: 0px;\"></path></g></svg></div>";
        private const string SuccessTitleMarkup = "<h2>Din email er nu verificeret!</h2>\r\n                        ";
        private const string SuccessTextMarkup = "<p>Du kan nu gå i gang med at lave anmeldelser. <strong><a href=\"/login\">Gå til login</a></strong></p>";
        /// <summary>
        /// Red cross icon for the false case; unlike the success icon, it is not wrapped in an icon
        /// div.
        /// </summary>
        private const string ErrorIconMarkup = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"72\" height=\"72\"><g fill=\"none\" stroke=\"#FF0000\" stroke-width=\"2\"><circle cx=\"36\" cy=\"36\" r=\"35\" style=\"stroke-dasharray:240px, 240px; stroke-dashoffset: 480px;\"></circle>\r\n                                <path d=\"M22,22 L50,50\" style=\"stroke-dasharray:50px, 50px; stroke-dashoffset: 0px;\"></path>\r\n                                <path d=\"M50,22 L22,50\" style=\"stroke-dasharray:50px, 50px; stroke-dashoffset: 0px;\"></path></g></svg>";
        private const string ErrorTitleMarkup = "<h2>Error!</h2>\r\n                        ";
        private const string ErrorTextMarkup = "<p>Der er desværre noget der er gået galt, din mail er ikke verificeret.</p>";
        /// <summary>
        /// Rendered in every state, inside main after the confirm block.
        /// </summary>
        private const string LinksMarkup = "<div class=\"bg_color_1\"><div class=\"container margin_60_35\"><div class=\"row\"><div class=\"col-lg-4\"><a href=\"/\" class=\"boxed_list\"><i class=\"pe-7s-home\"></i>\r\n                        <h4>Forside</h4>\r\n                        <p>Gå til forsiden</p></a></div>\r\n                <div class=\"col-lg-4\"><a href=\"reviews/create\" class=\"boxed_list\"><i class=\"pe-7s-file\"></i>\r\n                        <h4>Lav anmeldelse</h4>\r\n                        <p>Lav anmeldelse af en virksomhed og hjælp andre</p></a></div>\r\n                <div class=\"col-lg-4\"><a href=\"/gridlisting\" class=\"boxed_list\"><i class=\"pe-7s-news-paper\"></i>\r\n                        <h4>Læs anmeldelser</h4>\r\n                        <p>Læs andres anmeldelser</p></a></div></div></div></div>";

        /// <summary>
        /// Starts null, so neither the success nor the error markup appears on a render before
        /// verification finishes.
        /// </summary>
        private bool? _isVerified = null;

        [Inject]
        public NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Performs the verification; only the Success flag of its response decides the outcome.
        /// </summary>
        [Inject]
        IAuthenticationService AuthenticationService { get; set; }

        /// <summary>
        /// Bound from the {code?} segment and null when that segment is absent.
        /// </summary>
        [Parameter]
        public string? Code { get; set; }

        /// <summary>
        /// Bound from the {email?} segment and null when that segment is absent.
        /// </summary>
        [Parameter]
        public string? Email { get; set; }

        /// <summary>
        /// Private, yet still filled by property injection.
        /// </summary>
        [Inject]
        private PageHistoryState pageHistoryState { get; set; }
        /// <summary>
        /// Supplies the URI recorded at the start of initialization.
        /// </summary>
        [Inject] public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Blazor renders once when this method first awaits, while _isVerified is still null, and
        /// again when it completes, at which point the result block appears. On the
        /// missing-parameter path nothing is awaited, so the first render already shows the error.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

            // An empty string counts the same as an absent segment, so the service is called only
            // when both values are present.
            if (string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Code))
            {
                _isVerified = false;
                return;
            }
            else
            {
                // Awaited without a try block, so an exception from the call escapes this method
                // and leaves _isVerified null.
                var response = await AuthenticationService.EmailVerification(Email, Code);

                // Any unsuccessful response maps to false, the same state as missing parameters,
                // so the page shows the same error for both.
                if (response.Success)
                {
                    _isVerified = true;
                }
                else
                {
                    _isVerified = false;
                }

            }
        }

        /// <summary>
        /// The header component, main and the links are always emitted; only the contents of the
        /// confirm div change with _isVerified.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Rendered without parameters at sequence 0, ahead of main.
            builder.OpenComponent<HeaderWriteReview>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\r\n\r\n");

            // The main element and its class take sequences 2 and 3, so the first OpenDiv starts
            // at 4.
            builder.OpenElement(2, "main");
            builder.AddAttribute(3, "class", "margin_main_container");
            // Four nested divs at sequences 4 to 11, two per OpenDiv call, closed by the four
            // CloseElement calls after the branch.
            OpenDiv(builder, 4, "class", "container margin_60");
            OpenDiv(builder, 6, "class", "row justify-content-center");
            OpenDiv(builder, 8, "class", "col-md-5");
            OpenDiv(builder, 10, "id", "confirm");

            // The two blocks use different sequence numbers (12 to 14 against 15 to 17), so a
            // switch between them is diffed as removing one set of frames and inserting the other;
            // when the value is null neither block is added and the confirm div stays empty.
            if (_isVerified == true)
            {
                builder.AddMarkupContent(12, SuccessIconMarkup);
                builder.AddMarkupContent(13, SuccessTitleMarkup);
                builder.AddMarkupContent(14, SuccessTextMarkup);
            }
            else if (_isVerified == false)
            {
                builder.AddMarkupContent(15, ErrorIconMarkup);
                builder.AddMarkupContent(16, ErrorTitleMarkup);
                builder.AddMarkupContent(17, ErrorTextMarkup);
            }

            // This and the next three closes end confirm, col-md-5, the row and the container, in
            // that order, leaving main open.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(18, "\r\n    \r\n\r\n    ");
            // Added inside main after the confirm section.
            builder.AddMarkupContent(19, LinksMarkup);
            // Closes main, balancing the OpenElement at sequence 2.
            builder.CloseElement();
        }

        /// <summary>
        /// The element takes sequence and its single attribute takes sequence + 1, because
        /// attributes must directly follow the open; callers therefore step by two and must close
        /// the div themselves.
        /// </summary>
        private static void OpenDiv(RenderTreeBuilder builder, int sequence, string attributeName, string attributeValue)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, attributeName, attributeValue);
        }
    }
}
