/*
 * Renders and handles a form that lets a signed-in contributor register a new institution. On
 * initialization the page records its URI in the page history. It then looks up the contributor by
 * the authenticated user's email claim; if none is found, a toast appears and the submit button is
 * rendered disabled. Every input writes into one shared InstitutionVM through ValueChanged
 * callbacks, and a lookup button fills several of those fields from the CVR service using the name
 * typed so far. On valid submit the view model goes to the institution service, whose result
 * decides navigation, the shown message and the button state.
 */
using AutoMapper;
using Blazored.Modal;
using Blazored.Modal.Services;
using Blazored.Toast.Services;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Institution.CvrAPI;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Authorization;
using System.Linq.Expressions;
using System.Security.Claims;

namespace veltaren.dk.BlazorUI.Pages.Institutions
{
    /// <summary>
    /// Only users in the Administrator or Contributor role may open the page.
    /// </summary>
    [Authorize(Roles = "Administrator, Contributor")]
    [Route("/institutions/create/")]
    public class Create:ComponentBase
    {
        #region "Injects"
        [Inject]
        IRatingService ratingService { get; set; }

        [Inject]
        IReviewService reviewService { get; set; }

        [Inject]
        IInstitutionService institutionService { get; set; }

        [Inject]
        IContributorService contributorService { get; set; }

        [Inject]
        ICategoryService categoryService { get; set; }

        [Inject]
        IOpenAITextService openAITextService { get; set; }

        [Inject]
        IToastService toastService { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; } = default!;

        [Inject]
        public PageHistoryState pageHistoryState { get; set; } = default!;
        #endregion

        #region "Parameters"
        [Inject]
        public IHttpClientService _httpServiceClient { get; set; }

        [CascadingParameter]
        public IModalService Modal { get; set; } = default!;

        /// <summary>
        /// Supplied by an ancestor cascading authentication state; it is awaited in
        /// GetContributorData to read the current user's claims.
        /// </summary>
        [CascadingParameter]
        private Task<AuthenticationState> authenticationStateTask { get; set; } = default!;

        [Parameter]
        public int institutionId { get; set; }
        #endregion
        /// <summary>
        /// Set once from the authentication state during initialization.
        /// </summary>
        ClaimsPrincipal _user;
        private string _userEmail { get; set; }
        /// <summary>
        /// Starts as an empty view model, so the right-hand column renders from it until the lookup
        /// in GetContributorData replaces it.
        /// </summary>
        private ContributorVM _contributor { get; set; } = new ContributorVM();
        /// <summary>
        /// The single model bound to the EditForm; the form inputs, the CVR lookup and the reset
        /// helper all write into this same instance, and CreateInstitution sends it as is.
        /// </summary>
        private InstitutionVM institutionVM = new InstitutionVM();
        public string _infoMessage { get; private set; }
        public string _modalMessage { get; set; } = string.Empty;

        /// <summary>
        /// Read in BuildFormContent to choose between the enabled and disabled submit button. It
        /// becomes true when no contributor is found or after a successful create.
        /// </summary>
        public bool _isButtonDisabled { get; set; } = false;
        /// <summary>
        /// Shown both as an error toast and inside the contributor column, so the two places stay
        /// in step.
        /// </summary>
        private string _notFoundContributorMessage { get; set; } = "Logget ind bruger er ikke fundet i vores system. Venligst log ud og log ind igen.";

        /// <summary>
        /// Added as a bare attribute on every element and written literally into each static markup
        /// string, so scoped styles match. The literal copies in the markup must change together
        /// with this constant.
        /// </summary>
        private const string CssScope = "b-bgl34ume8r";

        /// <summary>
        /// The page is added to the history before the await, so it is recorded even if the
        /// contributor lookup fails or is slow.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            await GetContributorData();
        }
        /// <summary>
        /// Resolves the signed-in user and the matching contributor record; the outcome drives both
        /// the contributor column and whether the form can be submitted.
        /// </summary>
        private async Task GetContributorData()
        {
            var authState = await authenticationStateTask;
            _user = authState.User;
            // Null when the user has no claim of type "email"; that null is passed on to the
            // lookup unchanged.
            _userEmail = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
            var contributor = await contributorService.GetContributorByEmail(_userEmail);
            // A null result and a result with Id 0 are both treated as "not found".
            // BuildContributorColumn applies the same test to decide what to render.
            if (contributor != null && contributor.Id != 0)
            {
                _contributor = contributor;
                _contributor.Id = contributor.Id;
            }
            else
            {
                toastService.ShowError(_notFoundContributorMessage);
                _isButtonDisabled = true;
            }
        }
        /// <summary>
        /// Holds the service's message from the last create attempt and is shown above the form
        /// fields; it stays null until the first submit.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// A success disables the button; after a failure the reason is shown and the form can be
        /// sent again. Message is set even on success, after navigation has already been requested.
        /// </summary>
        private async Task CreateInstitution()
        {
            // Called only through the EditForm's OnValidSubmit, so the data annotations on
            // InstitutionVM have already passed when this runs.
            var response = await institutionService.CreateInstitution(institutionVM);
            if (response.Success)
            {
                navigationManager.NavigateTo("/confirminstitution");
            }
            Message = response.Message;
            // Keeps the button enabled after a failure so the user can correct and resend. After a
            // success it is disabled, so the same model cannot be sent twice.
            _isButtonDisabled = response.Success;
        }

        /// <summary>
        /// Uses whatever is currently typed in the Name field as the search text. On success it
        /// overwrites CVR, name, address, city and postal code with the register's values; on
        /// failure the fields are left untouched.
        /// </summary>
        private async Task CvrAPI(string institutionName)
        {
            var response = await _httpServiceClient.CvrApi(institutionName);
            if (response.Success)
            {
                var responseData = response.Data;
                // The register's VAT number becomes the CVR text field via ToString.
                institutionVM.CVR = responseData.Vat.ToString();
                institutionVM.Name = responseData.Name;
                institutionVM.Address = responseData.Address;
                institutionVM.City = responseData.City;
                // The zip code is converted to the integer the PostalCode input is bound to.
                institutionVM.PostalCode = Convert.ToInt32(responseData.ZipCode);
                // Asks for a re-render so the bound inputs show the values just written into the
                // model.
                StateHasChanged();
            }
        }
        /// <summary>
        /// Clears every field the form edits; PostalCode goes back to 0, which CheckInputFields
        /// treats as missing.
        /// </summary>
        private void ResetInstitutionFields()
        {
            institutionVM.CVR = string.Empty;
            institutionVM.Name = string.Empty;
            institutionVM.Address = string.Empty;
            institutionVM.City = string.Empty;
            institutionVM.PostalCode = 0;
            institutionVM.Description = string.Empty;
            institutionVM.Website = string.Empty;
        }

        #region "Task<bool> CheckInputFields()"
        /// <summary>
        /// Returns false if Name, Address or City is null or empty, or PostalCode is 0. CVR,
        /// Website and Description are optional here; the result is wrapped in a completed Task.
        /// </summary>
        private Task<bool> CheckInputFields()
        {
            if (string.IsNullOrEmpty(institutionVM.Name) || string.IsNullOrEmpty(institutionVM.Address) ||
                string.IsNullOrEmpty(institutionVM.City) || institutionVM.PostalCode == 0)
            {
                return Task.FromResult(false);
            }
            else
            {
                return Task.FromResult(true);
            }
        }

        private void ShowModal()
        {
            //The dictionary key has to be "Message" here
            var parameters = new ModalParameters();
            // The current message is handed over before the reset below, so the dialog shows it
            // and a later call starts from an empty string.
            parameters.Add("Message", _modalMessage);

            //Calling DisplayMessage, and passing our parameters. The component will look for a dictionary value with key as "Message".
            Modal.Show<DisplayMessage>("Passing Data", parameters);

            //Reset
            _modalMessage = "";
        }
        #endregion

        #region "Rendering"
        /// <summary>
        /// Builds main &gt; container div &gt; row div, then the form column and the contributor
        /// column side by side. Each column is drawn by its own helper inside a region, so the
        /// helpers can number their frames from 0 without clashing with the numbers used here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddAttribute(1, "class", "margin_main_container");
            builder.AddAttribute(2, CssScope);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container margin_60_35");
            builder.AddAttribute(5, CssScope);
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row");
            builder.AddAttribute(8, CssScope);

            builder.OpenRegion(9);
            BuildFormColumn(builder);
            builder.CloseRegion();

            builder.OpenRegion(10);
            BuildContributorColumn(builder);
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the left column: header, intro text, and an EditForm over institutionVM whose
        /// submit runs CreateInstitution.
        /// </summary>
        private void BuildFormColumn(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-lg-8");
            builder.AddAttribute(2, CssScope);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "box_general write_review");
            builder.AddAttribute(5, CssScope);
            builder.AddMarkupContent(6, "<div class=\"create-institution-header\" b-bgl34ume8r>\r\n                        Opret institution\r\n                    </div>");
            builder.AddMarkupContent(7, "<div b-bgl34ume8r><p b-bgl34ume8r>Såfremt du ikke har kunne søge dig frem til en given institution (virksomhed eller organisation), så kan du selv oprette den her.</p></div>");
            builder.OpenComponent<EditForm>(8);
            builder.AddComponentParameter(9, "Model", institutionVM);
            // The Func<Task> overload is used, so the EditContext passed by the form is not given
            // to CreateInstitution.
            builder.AddComponentParameter(10, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, new Func<Task>(CreateInstitution)));
            // The form's EditContext argument is ignored; the fragment is simply BuildFormContent,
            // which reads the model through the institutionVM field instead.
            builder.AddComponentParameter(11, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Draws the validators, the server message, every input and the submit button. Each
        /// BuildTextField call sits in its own region because the helper reuses sequence numbers 0
        /// to 14 on every call.
        /// </summary>
        private void BuildFormContent(RenderTreeBuilder builder)
        {
            // DataAnnotationsValidator attaches the model's attribute rules to the EditContext;
            // ValidationSummary and the per-field ValidationMessage components display what it
            // reports.
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(1);
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, CssScope);
            builder.OpenElement(4, "p");
            builder.AddAttribute(5, "class", "validation-error-message");
            builder.AddAttribute(6, CssScope);
            builder.AddContent(7, Message);
            builder.CloseElement();
            builder.CloseElement();

            // Name with lookup in the company register
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "row");
            builder.AddAttribute(10, CssScope);
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "col-lg-10");
            builder.AddAttribute(13, CssScope);
            builder.OpenRegion(14);
            // The value, the setter and the expression all point at Name; passing them for
            // different properties would show one field and validate another.
            BuildTextField(builder, "Name", "Navn på institution (virksomhed eller organisation)", "Angiv navnet til institutionen",
                institutionVM.Name, value => institutionVM.Name = value, () => institutionVM.Name);
            builder.CloseRegion();
            builder.CloseElement();

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "col-lg-2");
            builder.AddAttribute(17, CssScope);
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "form-group");
            builder.AddAttribute(20, CssScope);
            builder.AddMarkupContent(21, "<label for=\"Name\" b-bgl34ume8r>Slå op i CVR API</label>");
            builder.OpenElement(22, "button");
            builder.AddAttribute(23, "class", "btn btn-primary");
            builder.AddAttribute(24, "type", "button");
            builder.AddAttribute(25, "style", "width:100%;");
            // The button has type "button", so clicking it runs the lookup without submitting the
            // form. The lambda reads Name at click time, not at render time.
            builder.AddAttribute<MouseEventArgs>(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => CvrAPI(institutionVM.Name))));
            builder.AddAttribute(27, CssScope);
            builder.AddContent(28, "Opslag");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenRegion(29);
            BuildTextField(builder, "Cvr", "Cvr", "Angiv CVR hvis institutionen har et",
                institutionVM.CVR, value => institutionVM.CVR = value, () => institutionVM.CVR);
            builder.CloseRegion();

            builder.OpenRegion(30);
            BuildTextField(builder, "Address", "Adresse", "Angiv adressen",
                institutionVM.Address, value => institutionVM.Address = value, () => institutionVM.Address);
            builder.CloseRegion();

            // City and postal code
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "row");
            builder.AddAttribute(33, CssScope);
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "col-lg-8");
            builder.AddAttribute(36, CssScope);
            builder.OpenRegion(37);
            BuildTextField(builder, "City", "By", "Angiv by navn",
                institutionVM.City, value => institutionVM.City = value, () => institutionVM.City);
            builder.CloseRegion();
            builder.CloseElement();

            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "col-lg-4");
            builder.AddAttribute(40, CssScope);
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "form-group");
            builder.AddAttribute(43, CssScope);
            builder.AddMarkupContent(44, "<label for=\"PostalCode\" b-bgl34ume8r>Post nr.</label>");
            // The same expression is given to the input as ValueExpression and to
            // ValidationMessage as For, so errors reported for PostalCode appear under this input.
            Expression<Func<int>> postalCodeExpression = () => institutionVM.PostalCode;
            builder.OpenComponent<InputNumber<int>>(45);
            builder.AddComponentParameter(46, "class", "form-control");
            builder.AddComponentParameter(47, "id", "PostalCode");
            // InputNumber passes unknown parameters such as MaxLength, class and placeholder on to
            // the rendered input element as attributes.
            builder.AddComponentParameter(48, "MaxLength", "500");
            builder.AddComponentParameter(49, "placeholder", "Angiv post nummer");
            builder.AddComponentParameter(50, "Value", institutionVM.PostalCode);
            // PostalCode is updated only when InputNumber parses the text as an int; text it
            // cannot parse is reported as a validation error instead.
            builder.AddComponentParameter(51, "ValueChanged", EventCallback.Factory.Create<int>(this, new Action<int>(value => institutionVM.PostalCode = value)));
            builder.AddComponentParameter(52, "ValueExpression", postalCodeExpression);
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<int>>(53);
            builder.AddComponentParameter(54, "For", postalCodeExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenRegion(55);
            BuildTextField(builder, "Website", "Website", "Angiv web adresse",
                institutionVM.Website, value => institutionVM.Website = value, () => institutionVM.Website);
            builder.CloseRegion();

            // Description
            builder.OpenElement(56, "div");
            builder.AddAttribute(57, "class", "form-group");
            builder.AddAttribute(58, CssScope);
            builder.AddMarkupContent(59, "<label for=\"Description\" b-bgl34ume8r>Beskrivelse af institutionen</label>");
            // Description follows the same Value, ValueChanged and ValueExpression pattern as the
            // text fields, but uses a textarea with a larger length limit.
            Expression<Func<string>> descriptionExpression = () => institutionVM.Description;
            builder.OpenComponent<InputTextArea>(60);
            builder.AddComponentParameter(61, "class", "form-control");
            builder.AddComponentParameter(62, "id", "Description");
            builder.AddComponentParameter(63, "style", "height: 150px;");
            builder.AddComponentParameter(64, "MaxLength", "5000");
            builder.AddComponentParameter(65, "placeholder", "Lav en beskrivelse af institutionen");
            builder.AddComponentParameter(66, "Value", institutionVM.Description);
            builder.AddComponentParameter(67, "ValueChanged", EventCallback.Factory.Create<string>(this, new Action<string>(value => institutionVM.Description = value)));
            builder.AddComponentParameter(68, "ValueExpression", descriptionExpression);
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<string>>(69);
            builder.AddComponentParameter(70, "For", descriptionExpression);
            builder.CloseComponent();
            builder.CloseElement();

            // Both buttons are plain markup with type "submit", so the enabled one triggers the
            // EditForm's validation and OnValidSubmit. The disabled one is shown when no
            // contributor was found or after a successful create.
            if (_isButtonDisabled)
            {
                builder.AddMarkupContent(71, "<button class=\"btn btn-danger\" type=\"submit\" style=\"width:100px;\" disabled b-bgl34ume8r>Send</button>");
            }
            else
            {
                builder.AddMarkupContent(72, "<button class=\"btn btn-success\" type=\"submit\" style=\"width:100px;\" b-bgl34ume8r>Send</button>");
            }
        }

        /// <summary>
        /// Renders one labeled InputText plus its ValidationMessage inside a form-group div. The id
        /// ties the label to the input; setValue and valueExpression must target the same property
        /// that value was read from.
        /// </summary>
        private void BuildTextField(RenderTreeBuilder builder, string id, string label, string placeholder,
            string value, Action<string> setValue, Expression<Func<string>> valueExpression)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "form-group");
            builder.AddAttribute(2, CssScope);
            // The label text and id are inserted into raw markup unescaped, together with the
            // scope attribute.
            builder.AddMarkupContent(3, $"<label for=\"{id}\" {CssScope}>{label}</label>");
            builder.OpenComponent<InputText>(4);
            builder.AddComponentParameter(5, "class", "form-control");
            builder.AddComponentParameter(6, "id", id);
            builder.AddComponentParameter(7, "MaxLength", "500");
            builder.AddComponentParameter(8, "type", "text");
            builder.AddComponentParameter(9, "placeholder", placeholder);
            builder.AddComponentParameter(10, "Value", value);
            // The setter is wrapped in an EventCallback owned by this component, so the page
            // re-renders after each change.
            builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.AddComponentParameter(12, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<string>>(13);
            builder.AddComponentParameter(14, "For", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the right column: the not-found message when no contributor is loaded, otherwise
        /// the contributor's name and email.
        /// </summary>
        private void BuildContributorColumn(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-lg-4");
            builder.AddAttribute(2, CssScope);
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "box_general write_review");
            builder.AddAttribute(5, CssScope);
            // Mirrors the not-found test in GetContributorData. During the first render, before
            // the lookup finishes, the empty default view model is checked here.
            if (_contributor == null || _contributor.Id == 0)
            {
                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "blazored-you-are-about");
                builder.AddAttribute(8, CssScope);
                builder.OpenElement(9, "b");
                builder.AddAttribute(10, CssScope);
                builder.AddContent(11, _notFoundContributorMessage);
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "blazored-you-are-about");
                builder.AddAttribute(14, CssScope);
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "blazored-you-are-about");
                builder.AddAttribute(17, CssScope);
                builder.AddMarkupContent(18, "<b b-bgl34ume8r>Navn:</b> ");
                // First and last name are written as separate text nodes joined by a single space.
                builder.AddContent(19, _contributor.FirstName);
                builder.AddContent(20, " ");
                builder.AddContent(21, _contributor.LastName);
                builder.CloseElement();
                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "blazored-you-are-about");
                builder.AddAttribute(24, CssScope);
                builder.AddMarkupContent(25, "<b b-bgl34ume8r>Email:</b> ");
                builder.AddContent(26, _contributor.Email);
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion
    }
}
