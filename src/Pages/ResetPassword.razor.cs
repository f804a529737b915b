/*
 * Renders a password-reset page in Blazor, building its markup by hand in BuildRenderTree rather
 * than from a template. The email and token come from the route and are copied into a view model
 * when the page initializes. The two password inputs bind to that same model. On a valid submit,
 * the handler checks that the passwords match and calls the authentication service. It then sets
 * displayEditForm, _infoMessage and _disabledSendBtn, and the render methods read these fields to
 * choose between the form, the message, a disabled button or a spinner.
 */
using System.Linq.Expressions;
using AutoMapper;
using Blazored.Modal.Services;
using Blazored.Toast.Services;
using veltaren.dk.BlazorUI.Components.Headers;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Authentication;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// Both segments are optional, so a bare /resetpassword also matches this page and leaves Email
    /// and Token null.
    /// </summary>
    [Route("/resetpassword/{Email?}/{Token?}")]//email nullable
    public class ResetPassword : ComponentBase
    {

        /// <summary>
        /// Starting every string as empty means the bound inputs never receive null. Email and
        /// Token are replaced only when both route values are present.
        /// </summary>
        private ResetPasswordWM resetPasswordVM = new ResetPasswordWM()
        {
            Email = string.Empty,
            Token = string.Empty,
            Password = string.Empty,
            ConfirmPassword = string.Empty,
            Message = string.Empty,
            Success = false
        };


        [Inject]
        private IToastService toastService { get; set; } = default!;

        [Inject]
        private IAuthenticationService authenticationService { get; set; } = default!;

        [Inject]
        public PageHistoryState pageHistoryState { get; set; } = default!;

        [Inject]
        public NavigationManager navigationManager { get; set; } = default!;

        [Parameter]
        public string? Email { get; set; }
        [Parameter]
        public string? Token { get; set; }

        [CascadingParameter]
        public IModalService Modal { get; set; } = default!;

        public string _infoMessage { get; private set; } = string.Empty;
        /// <summary>
        /// After a successful reset this becomes true. Nothing sets it back, so the button stays
        /// disabled for the rest of the component's life.
        /// </summary>
        private bool _disabledSendBtn = false;

        /// <summary>
        /// False only while the service call is pending, which swaps the form for SpinnerMarkup.
        /// </summary>
        private bool displayEditForm = true;
        public string _modalMessage { get; set; } = string.Empty;
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

            // Both values must be non-empty. If only one arrives, neither is copied, and the
            // submit sends the model's empty strings for email and token.
            if (!string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Token))
            {
                this.resetPasswordVM.Email = Email;
                this.resetPasswordVM.Token = Token;
            }
        }

        /// <summary>
        /// Runs only after EditForm's DataAnnotationsValidator has accepted the model. Any further
        /// rejection here happens with no message.
        /// </summary>
        private async Task HandleValidSubmit()
        {

            //check password match
            if (string.IsNullOrEmpty(this.resetPasswordVM.Password)
                || this.resetPasswordVM.Password != this.resetPasswordVM.ConfirmPassword)
            {
                // For example, Password "abc1" and ConfirmPassword "abc2" end here: the form stays
                // as it was and no info message appears.
                return;
            }


            // If ResetPassword does not finish synchronously, Blazor re-renders at the await, so
            // the spinner shows until the result comes back.
            this.displayEditForm = false;

            var result = await authenticationService.ResetPassword(this.resetPasswordVM.Email, this.resetPasswordVM.Token,
                this.resetPasswordVM.Password);
            if (result.Success)
            {
                this._infoMessage = "Din password er nu ændret, du kan nu logge ind med din nye password!";
                this._disabledSendBtn = true;
            }
            else
            {
                this._infoMessage = "Der gik noget galt desværre, prøv igen senere!";
            }

            // This restores the form on both outcomes, and the render after the handler shows the
            // new message. If ResetPassword throws, this line is skipped and displayEditForm stays
            // false.
            this.displayEditForm = true;
        }

        private const string SummaryMarkup =
            "<div class=\"user_summary\"><div class=\"wrapper\"><div class=\"container\"><div class=\"row\">" +
            "<div class=\"col-md-6\"><figure><img src=\"/img/resetpassword.jpg\" alt=\"reset password\"></figure>" +
            "<h1>Nulstil din adgangskode</h1>" +
            "<span>Her kan du ændre din adgangskode</span></div>" +
            "<div class=\"col-md-6\"></div></div></div></div></div>";

        private const string SpinnerMarkup =
            "<div class=\"create-review-header\"><div style=\"text-align: center; padding-top:15px;padding-bottom:15px; background-color:#FFF;\">" +
            "<img src=\"/img/spinners/SpinnerFilledFadingBalls32.svg\" alt=\"vent venligst!\" width=\"32\" height=\"32\"></div></div>";

        /// <summary>
        /// Each sequence number is fixed to its place in the source, so the diffing can match
        /// frames between renders even as content changes.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<HeaderWriteReview>(0);
            builder.CloseComponent();

            builder.OpenElement(1, "main");
            builder.AddAttribute(2, "class", "margin_main_container");
            builder.AddMarkupContent(3, SummaryMarkup);

            builder.OpenComponent<EditForm>(4);
            builder.AddAttribute(5, "id", "forgotPasswordForm");
            builder.AddAttribute(6, "Model", resetPasswordVM);
            builder.AddAttribute(7, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            // The lambda ignores the EditContext argument and returns BuildFormContent as the
            // fragment for the form's body.
            builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Branch content uses sequence numbers 8 to 27 and the spinner uses 28, so the diff never
        /// confuses frames from the two branches.
        /// </summary>
        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(1);
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container margin_60_35");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "row");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col-lg-8");

            if (displayEditForm)
            {
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, "class", "settings_panel");
                builder.AddMarkupContent(10, "<h3>Nulstilling dit password</h3>\r\n<br>");

                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "row");
                // Each field takes one outer sequence number. BuildPasswordField wraps its frames
                // in a region, so its inner numbers restart at 0 without clashing with this
                // method's.
                BuildPasswordField(builder, 13, "Password", "Password", "Indtast din nye password",
                    resetPasswordVM.Password, value => resetPasswordVM.Password = value,
                    () => resetPasswordVM.Password);
                BuildPasswordField(builder, 14, "ConfirmPassword", "Bekræft Password", "Indtast passwordet igen",
                    resetPasswordVM.ConfirmPassword, value => resetPasswordVM.ConfirmPassword = value,
                    () => resetPasswordVM.ConfirmPassword);
                builder.CloseElement();

                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "clearfix add_bottom_30");
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "checkboxes float-start");
                // Separate sequence numbers, 19 and 20, keep the enabled and disabled buttons
                // distinct frames when the flag flips.
                if (!_disabledSendBtn)
                {
                    builder.AddMarkupContent(19, "<button class=\"btn btn-primary\" type=\"submit\" style=\"width:100px;\">Send</button>");
                }
                else
                {
                    builder.AddMarkupContent(20, "<button class=\"btn btn-light\" disabled type=\"submit\" style=\"width:100px;\">Send</button>");
                }
                builder.CloseElement();
                builder.CloseElement();

                // Empty until a submit has reached the service, so a fresh page shows no message
                // box.
                if (!string.IsNullOrEmpty(_infoMessage))
                {
                    builder.OpenElement(21, "div");
                    builder.AddAttribute(22, "class", "clearfix add_bottom_30");
                    builder.OpenElement(23, "div");
                    builder.AddAttribute(24, "class", "checkboxes float-start");
                    builder.OpenElement(25, "p");
                    builder.OpenElement(26, "strong");
                    builder.AddContent(27, _infoMessage);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // Closes the settings_panel div opened at the start of this branch.
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(28, SpinnerMarkup);
            }

            // These three closes match the col-lg-8, row and container divs, in reverse order of
            // opening.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// The value is the current text. setValue runs on every change through ValueChanged.
        /// valueExpression names the model property for InputText and for the validation message.
        /// </summary>
        private void BuildPasswordField(RenderTreeBuilder builder, int sequence, string id, string label, string placeholder,
            string value, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-md-6");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "form-group");

            builder.OpenElement(4, "label");
            builder.AddAttribute(5, "for", id);
            builder.AddContent(6, label);
            builder.CloseElement();

            builder.OpenComponent<InputText>(7);
            builder.AddAttribute(8, "class", "form-control");
            builder.AddAttribute(9, "id", id);
            // InputText does not declare these plain HTML attributes, so it passes them through to
            // the rendered input element.
            builder.AddAttribute(10, "MaxLength", "500");
            // The input type is password, so both password entries are masked.
            builder.AddAttribute(11, "type", "password");
            builder.AddAttribute(12, "placeholder", placeholder);
            builder.AddAttribute(13, "Value", value);
            // Because the callback targets this component, each change also triggers a re-render
            // here, so the next render passes the updated value back.
            builder.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddAttribute(15, "ValueExpression", valueExpression);
            builder.CloseComponent();

            // Sharing the same expression as the input makes this show only the errors for this
            // one property.
            builder.OpenComponent<ValidationMessage<string>>(16);
            builder.AddAttribute(17, "For", valueExpression);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            // Must pair with OpenRegion above; an unbalanced region would corrupt the frame tree
            // for the rest of the render.
            builder.CloseRegion();
        }
    }
}
