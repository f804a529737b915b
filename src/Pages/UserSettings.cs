/*
 * Renders a settings page where a signed-in Administrator or Contributor edits their own
 * contributor profile. On initialization the page records itself in the page history, reads the
 * "email" claim from the cascaded authentication state, and loads the matching contributor through
 * the contributor service. The edit form appears only once a contributor with a non-zero Id has
 * been loaded; otherwise a spinner stays in its place and an error toast is shown. The form binds
 * first name, last name, education and professional position to contributorVM. Saving sends that
 * model to UpdateContributor, keyed by _contributor.Id, and navigates to a confirmation route on
 * success.
 */
#nullable disable
using AutoMapper;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Pages
{
	[Authorize(Roles = "Administrator, Contributor")]
	[Route("/usersettings")]

	public class UserSettings : ComponentBase
	{
		/// <summary>
		/// Decides between the form and the spinner; only OnInitializedAsync sets it to true, and
		/// only after a contributor with a non-zero Id has been loaded.
		/// </summary>
		private bool displayEditForm = false;

		[Inject] private IRatingService ratingService { get; set; }
		[Inject] private IReviewService reviewService { get; set; }
		[Inject] private IInstitutionService institutionService { get; set; }
		[Inject] private IContributorService contributorService { get; set; }
		[Inject] private ICategoryService categoryService { get; set; }
		[Inject] private IOpenAITextService openAITextService { get; set; }
		[Inject] private Blazored.Toast.Services.IToastService toastService { get; set; }
		[Inject] public PageHistoryState pageHistoryState { get; set; }
		[Inject] public NavigationManager navigationManager { get; set; }
		/// <summary>
		/// Cascaded from an ancestor; ShowModal dereferences it, so a modal provider must be above
		/// this page when that method runs.
		/// </summary>
		[CascadingParameter] public Blazored.Modal.Services.IModalService Modal { get; set; }
		/// <summary>
		/// Cascaded authentication state; GetContributorData awaits it to get the current principal
		/// and its claims.
		/// </summary>
		[CascadingParameter] private Task<AuthenticationState> authenticationStateTask { get; set; }
		string displayNotAuthoredMsg = "Du har ikke rettigheder til at ændre denne anmeldelse!";
		private ClaimsPrincipal _user { get; set; }
		private ContributorVM _contributor { get; set; }
		private string _userEmail { get; set; }
		/// <summary>
		/// Passed to the modal by ShowModal, which then resets it to empty.
		/// </summary>
		public string _modalMessage { get; set; } = string.Empty;
		/// <summary>
		/// Holds the message from the last update response; the setter is private, so only this
		/// component's update methods write it.
		/// </summary>
		public string _infoMessage { get; private set; }
		/// <summary>
		/// Set to true when no contributor matches the signed-in email; the render tree then
		/// outputs a save link with no click handler.
		/// </summary>
		public bool _isButtonDisabled { get; set; } = false;
		private string _notFoundContributorMessage {get; set;} = "Logget ind bruger er ikke fundet i vores system. Venligst log ud og log ind igen.";
		/// <summary>
		/// Form model for the EditForm. It starts as an empty instance so the form has a model
		/// before loading finishes, and it is replaced by the loaded contributor when one is found.
		/// </summary>
		private ContributorVM contributorVM = new ContributorVM();

		/// <summary>
		/// Adds the page to history before loading so the Back link can read it. The form is
		/// enabled only for a non-null contributor whose Id is not 0, which matches the test inside
		/// GetContributorData.
		/// </summary>
		protected override async Task OnInitializedAsync()
		{
			pageHistoryState.AddPageToHistory(navigationManager.Uri);
			await GetContributorData();
			if (_contributor != null && _contributor.Id != 0)
				displayEditForm = true;
		}

		/// <summary>
		/// Resolves the principal, looks up its "email" claim, and fetches the contributor by that
		/// value. A missing claim leaves _userEmail null, and that null is still passed to the
		/// service.
		/// </summary>
		private async Task GetContributorData()
		{
			AuthenticationState authState = await authenticationStateTask;
			_user = authState.User;

			//Get email from claims in principal
			_userEmail = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
			ContributorVM tempcontributorVM = await contributorService.GetContributorByEmail(_userEmail);

			//Brugeren skal findes i systemet, ellers skal der være en begrænsning på at interagere med systemet,
			//indtil brugeren er logget ud og ind igen.
			if (tempcontributorVM != null && tempcontributorVM.Id != 0)
			{
				// Both fields are set from the same loaded model. HandleValidSubmit takes the Id
				// from _contributor and the body from contributorVM.
				_contributor = tempcontributorVM;
				contributorVM = _contributor;

				// Requests a render with the loaded model. At this point displayEditForm is still
				// false, because OnInitializedAsync sets it only after this method returns, and
				// the framework renders again once initialization completes.
				StateHasChanged();
			}
			else
			{
				// A null result and a contributor with Id 0 both land here and are treated as "not
				// found in the system".
				toastService.ShowError(_notFoundContributorMessage);
				_isButtonDisabled = true;
			}

		}

		/// <summary>
		/// Called by EditForm's OnValidSubmit and by the save link after it validates manually. On
		/// success it navigates to /confirmupdate/, and _infoMessage is still assigned from the
		/// response in both outcomes.
		/// </summary>
		private async Task HandleValidSubmit()
		{

			Services.Base.Response<Guid> response = await contributorService.UpdateContributor(_contributor.Id, contributorVM);
			if (response.Success)
			{
				navigationManager.NavigateTo("/confirmupdate/");
			}
			_infoMessage = response.Message;

		}

		/// <summary>
		/// Deactivates the account by setting Deactivated on the form model and sending it through
		/// the same UpdateContributor call that saving uses, then follows the same success and
		/// message handling.
		/// </summary>
		private async Task DeleteAccount()
		{

			contributorVM.Deactivated = true;

			Services.Base.Response<Guid> response = await contributorService.UpdateContributor(_contributor.Id, contributorVM);
			if (response.Success)
			{
				navigationManager.NavigateTo("/confirmupdate/");
			}
			_infoMessage = response.Message;
		}
		/// <summary>
		/// Opens the DisplayMessage modal, passing the current message under the "Message"
		/// parameter, and then clears the message.
		/// </summary>
		private void ShowModal()
		{
			var parameters = new Blazored.Modal.ModalParameters();
			parameters.Add("Message", _modalMessage);

			Modal.Show<DisplayMessage>("Passing Data", parameters);
			_modalMessage = "";
		}

		/// <summary>
		/// Hand-written render tree. Each sequence number is a fixed literal used once, so Blazor's
		/// diff can match frames between renders. Any new element needs its own unused number, even
		/// inside conditional branches.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "main");
			builder.AddAttribute(1, "class", "margin_main_container");

			builder.OpenElement(2, "div");
			builder.AddAttribute(3, "class", "user_summary");
			builder.OpenElement(4, "div");
			builder.AddAttribute(5, "class", "wrapper");
			builder.OpenElement(6, "div");
			builder.AddAttribute(7, "class", "container");
			builder.OpenElement(8, "div");
			builder.AddAttribute(9, "class", "row");
			builder.OpenElement(10, "div");
			builder.AddAttribute(11, "class", "col-md-6");
			builder.AddMarkupContent(12, "<figure><img src=\"/img/avatar4.jpg\" alt></figure>");

			// The Authorized fragment shows the name and email from the authentication context, so
			// this header does not depend on whether a contributor was loaded.
			builder.OpenComponent<AuthorizeView>(13);
			builder.AddAttribute(14, "Authorized", (RenderFragment<AuthenticationState>)(context => userBuilder =>
			{
				userBuilder.OpenElement(15, "h1");
				userBuilder.AddContent(16, context.User?.Identity?.Name);
				userBuilder.CloseElement();
				userBuilder.OpenElement(17, "span");
				userBuilder.AddContent(18, context.User.Claims.FirstOrDefault(c => c.Type == "email")?.Value);
				userBuilder.CloseElement();
			}));
			builder.CloseComponent();

			// Closes col-md-6, then adds an empty sibling column, then closes row, container,
			// wrapper and user_summary; main stays open until the end.
			builder.CloseElement();
			builder.AddMarkupContent(19, "<div class=\"col-md-6\"></div>");
			builder.CloseElement();
			builder.CloseElement();
			builder.CloseElement();
			builder.CloseElement();

			// The form is built on every render, but only the spinner or the fields differ
			// depending on displayEditForm.
			builder.OpenComponent<EditForm>(20);
			builder.AddAttribute(21, "Model", contributorVM);
			builder.AddAttribute(22, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
			builder.AddAttribute(23, "ChildContent", (RenderFragment<EditContext>)(editContext => formBuilder =>
			{
				// Validates against data annotation attributes on ContributorVM; the summary lists
				// every current error.
				formBuilder.OpenComponent<DataAnnotationsValidator>(24);
				formBuilder.CloseComponent();
				formBuilder.OpenComponent<ValidationSummary>(25);
				formBuilder.CloseComponent();

				formBuilder.OpenElement(26, "div");
				formBuilder.AddAttribute(27, "class", "container margin_60_35");
				formBuilder.OpenElement(28, "div");
				formBuilder.AddAttribute(29, "class", "row");
				formBuilder.OpenElement(30, "div");
				formBuilder.AddAttribute(31, "class", "col-lg-8");

				if (displayEditForm)
				{
					formBuilder.OpenElement(32, "div");
					formBuilder.AddAttribute(33, "class", "settings_panel");
					formBuilder.AddMarkupContent(34, "<h3>Personlige indstillinger</h3><br>");

					formBuilder.OpenElement(35, "div");
					formBuilder.AddAttribute(36, "class", "row");

					formBuilder.OpenElement(37, "div");
					formBuilder.AddAttribute(38, "class", "col-md-6");
					formBuilder.OpenElement(39, "div");
					formBuilder.AddAttribute(40, "class", "form-group");
					formBuilder.AddMarkupContent(41, "<label for=\"Firstname\">Fornavn (offentliggøres ikke)</label>");
					formBuilder.OpenComponent<InputText>(42);
					formBuilder.AddAttribute(43, "class", "form-control");
					formBuilder.AddAttribute(44, "id", "Firstname");
					// Not an InputText parameter, so it is passed through to the input element,
					// where HTML treats the name case-insensitively as maxlength.
					formBuilder.AddAttribute(45, "MaxLength", "500");
					formBuilder.AddAttribute(46, "type", "text");
					formBuilder.AddAttribute(47, "placeholder", "Fornavn (offentliggøres ikke)");
					formBuilder.AddAttribute(48, "Value", contributorVM.FirstName);
					// Value, ValueChanged and ValueExpression together do what @bind-Value expands
					// to. ValueExpression identifies the field in the EditContext, and the
					// ValidationMessage below must point at the same property.
					formBuilder.AddAttribute(49, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => contributorVM.FirstName = value));
					formBuilder.AddAttribute(50, "ValueExpression", (Expression<Func<string>>)(() => contributorVM.FirstName));
					formBuilder.CloseComponent();
					formBuilder.OpenComponent<ValidationMessage<string>>(51);
					formBuilder.AddAttribute(52, "For", (Expression<Func<string>>)(() => contributorVM.FirstName));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();
					formBuilder.CloseElement();

					formBuilder.OpenElement(53, "div");
					formBuilder.AddAttribute(54, "class", "col-md-6");
					formBuilder.OpenElement(55, "div");
					formBuilder.AddAttribute(56, "class", "form-group");
					formBuilder.AddMarkupContent(57, "<label for=\"Lastname\">Efternavn (offentliggøres ikke)</label>");
					formBuilder.OpenComponent<InputText>(58);
					formBuilder.AddAttribute(59, "class", "form-control");
					formBuilder.AddAttribute(60, "id", "Lastname");
					formBuilder.AddAttribute(61, "MaxLength", "500");
					formBuilder.AddAttribute(62, "type", "text");
					formBuilder.AddAttribute(63, "placeholder", "Efternavn (offentliggøres ikke)");
					formBuilder.AddAttribute(64, "Value", contributorVM.LastName);
					formBuilder.AddAttribute(65, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => contributorVM.LastName = value));
					formBuilder.AddAttribute(66, "ValueExpression", (Expression<Func<string>>)(() => contributorVM.LastName));
					formBuilder.CloseComponent();
					formBuilder.OpenComponent<ValidationMessage<string>>(67);
					formBuilder.AddAttribute(68, "For", (Expression<Func<string>>)(() => contributorVM.LastName));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();
					formBuilder.CloseElement();

					formBuilder.CloseElement();

					formBuilder.OpenElement(69, "div");
					formBuilder.AddAttribute(70, "class", "form-group");
					formBuilder.AddMarkupContent(71, "<label for=\"Education\">Uddannelse</label>");
					formBuilder.OpenComponent<InputText>(72);
					formBuilder.AddAttribute(73, "class", "form-control");
					formBuilder.AddAttribute(74, "id", "Education");
					formBuilder.AddAttribute(75, "MaxLength", "500");
					formBuilder.AddAttribute(76, "type", "text");
					formBuilder.AddAttribute(77, "placeholder", "Din uddannelse");
					formBuilder.AddAttribute(78, "Value", contributorVM.Education);
					formBuilder.AddAttribute(79, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => contributorVM.Education = value));
					formBuilder.AddAttribute(80, "ValueExpression", (Expression<Func<string>>)(() => contributorVM.Education));
					formBuilder.CloseComponent();
					formBuilder.OpenComponent<ValidationMessage<string>>(81);
					formBuilder.AddAttribute(82, "For", (Expression<Func<string>>)(() => contributorVM.Education));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();

					formBuilder.OpenElement(83, "div");
					formBuilder.AddAttribute(84, "class", "form-group");
					formBuilder.AddMarkupContent(85, "<label for=\"ProPosition\">Fortæl kort om hvad du arbejder med og hvilken type stillinger du søger.</label>");
					// Same binding pattern as the text inputs, but multi-line with a
					// 5000-character browser limit.
					formBuilder.OpenComponent<InputTextArea>(86);
					formBuilder.AddAttribute(87, "class", "form-control");
					formBuilder.AddAttribute(88, "id", "ProPosition");
					formBuilder.AddAttribute(89, "style", "height: 180px;");
					formBuilder.AddAttribute(90, "MaxLength", "5000");
					formBuilder.AddAttribute(91, "placeholder", "Din erhvervsstilling");
					formBuilder.AddAttribute(92, "Value", contributorVM.ProPosition);
					formBuilder.AddAttribute(93, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => contributorVM.ProPosition = value));
					formBuilder.AddAttribute(94, "ValueExpression", (Expression<Func<string>>)(() => contributorVM.ProPosition));
					formBuilder.CloseComponent();
					formBuilder.OpenComponent<ValidationMessage<string>>(95);
					formBuilder.AddAttribute(96, "For", (Expression<Func<string>>)(() => contributorVM.ProPosition));
					formBuilder.CloseComponent();
					formBuilder.CloseElement();

					formBuilder.OpenElement(97, "div");
					formBuilder.AddAttribute(98, "class", "button-container");
					formBuilder.AddAttribute(99, "style", "display: flex; gap: 10px;");

					// The disabled variant is static markup with href "#0" and no handler, so
					// clicking it does nothing.
					if (_isButtonDisabled)
					{
						formBuilder.AddMarkupContent(100, "<p><a class=\"btn_1 add_top_15\" href=\"#0\" disabled>Gem instillinger</a></p>");
					}
					else
					{
						formBuilder.OpenElement(101, "p");
						formBuilder.OpenElement(102, "a");
						formBuilder.AddAttribute(103, "class", "btn_1 add_top_15");
						formBuilder.AddAttribute(104, "href", "#0");
						// The anchor does not submit the form, so it runs validation itself. If
						// editContext.Validate() fails it returns a completed task, and the
						// validation messages show instead of saving.
						formBuilder.AddAttribute(105, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => editContext.Validate() ? HandleValidSubmit() : Task.CompletedTask));
						formBuilder.AddContent(106, "Gem instillinger");
						formBuilder.CloseElement();
						formBuilder.CloseElement();
					}

					// The Back link is rendered only when the history reports a previous page, and
					// its target is read from the history at render time.
					if (pageHistoryState.CanGoBack())
					{
						formBuilder.OpenElement(107, "p");
						formBuilder.OpenComponent<NavLink>(108);
						formBuilder.AddAttribute(109, "class", "btn_1 add_top_15");
						formBuilder.AddAttribute(110, "href", pageHistoryState.GetGoNStepsBackPage(2));
						formBuilder.AddAttribute(111, "style", "background-color: #cdcdcd;");
						formBuilder.AddAttribute(112, "ChildContent", (RenderFragment)(linkBuilder =>
						{
							linkBuilder.AddContent(113, "Tilbage");
						}));
						formBuilder.CloseComponent();
						formBuilder.CloseElement();
					}

					// Closes the button container and the settings_panel.
					formBuilder.CloseElement();
					formBuilder.CloseElement();
				}
				else
				{
					// Shown while loading and also whenever no contributor was found, since
					// displayEditForm stays false in that case.
					formBuilder.AddMarkupContent(114, "<div class=\"create-review-header\"><div style=\"text-align: center; padding-top:15px;padding-bottom:15px; background-color:#FFF;\"><img src=\"/img/spinners/SpinnerFilledFadingBalls32.svg\" alt=\"vent venligst!\" width=\"32\" height=\"32\"></div></div>");
				}

				// Closes col-lg-8, row and the margin_60_35 container inside the form.
				formBuilder.CloseElement();
				formBuilder.CloseElement();
				formBuilder.CloseElement();
			}));
			builder.CloseComponent();

			// Closes the main element opened at the start.
			builder.CloseElement();
		}
	}
}
