/*
 * Loads one review by its route id and lets its author or an administrator change the star rating,
 * title, interview year and rich-text commentary, then saves it through the review service.
 * OnInitializedAsync first resolves the signed-in user to a contributor. It then loads the review,
 * seeds the star styles and selected grade from it, and decides whether the form may render.
 * BuildRenderTree and its helpers write the markup by hand, bind inputs straight to the shared
 * reviewVM and capture the text editor instance. HandleValidSubmit reads that editor, resolves the
 * chosen grade to a stored rating and sends the update.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Blazored.TextEditor;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Linq.Expressions;
using System.Security.Claims;
using Blazored.Toast.Configuration;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Models.Comment;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Models.Requirement;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages.Reviews
{
    /// <summary>
    /// Only users in either listed role reach the page; the ownership check in OnInitializedAsync
    /// further limits Contributor users to their own reviews.
    /// </summary>
    [Authorize(Roles = "Administrator, Contributor")]
    [Route("/reviews/edit/{reviewId:int}")]
    public class Edit : ComponentBase
    {
        /// <summary>
        /// Added as a value-less attribute on every element so scoped styles apply; it must equal
        /// the attribute written literally inside the markup strings further down.
        /// </summary>
        private const string CssScope = "b-39qmbk2ayw";

        [Inject]
        private IRatingService ratingService { get; set; }

        [Inject]
        private IInstitutionService institutionService { get; set; }

        [Inject]
        private ICommentService commentService { get; set; }

        [Inject]
        private IReviewService reviewService { get; set; }

        [Inject]
        private IContributorService contributorService { get; set; }

        [Inject]
        private IToastService toastService { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        public PageHistoryState pageHistoryState { get; set; }

        /// <summary>
        /// Bound from the route; the int constraint means non-numeric segments never match this
        /// page.
        /// </summary>
        [Parameter]
        public int reviewId { get; set; }

        public bool _isInstitutionParameterSet { get; set; } = true;
        /// <summary>
        /// Holds the text for a DisplayMessage modal; the code that shows a modal clears it again
        /// right afterwards.
        /// </summary>
        public string _modalMessage { get; set; } = string.Empty;

        private string _notFoundContributorMessage { get; set; } = "Logget ind bruger er ikke fundet i vores system. Venligst log ud og log ind igen.";

        [CascadingParameter]
        public IModalService Modal { get; set; }

        [CascadingParameter]
        private Task<AuthenticationState> authenticationStateTask { get; set; }
        public string Message { get; private set; }

        /// <summary>
        /// Placeholder until GetReview replaces it. It sets no Id, so the render during loading
        /// shows neither the form nor the denial message.
        /// </summary>
        private ReviewVM reviewVM = new ReviewVM
        {
            Rating = new RatingVM(),
            Requirement = new RequirementVM(),
            Category = new CategoryVM(),
        };

        private ClaimsPrincipal _user { get; set; }
        private ContributorVM _dbContributor { get; set; }
        private InstitutionVM _institution { get; set; }
        private string _identityUserEmail { get; set; }
        public string _infoMessage { get; private set; }
        /// <summary>
        /// Null until a grade exists. OnInitializedAsync copies the stored grade in, each star
        /// click overwrites it, and HandleValidSubmit refuses to save while it is null.
        /// </summary>
        private int? _ratingSelected { get; set; }
        public bool _haveAlreadyMadeReviewOfInstitution { get; set; } = false;
        /// <summary>
        /// Gates the whole form and is set true only after the ownership check passes.
        /// </summary>
        private bool displayEditForm = false;

        /// <summary>
        /// Set when the signed-in user has no contributor record; BuildFormContent then renders the
        /// submit button disabled.
        /// </summary>
        public bool _isButtonDisabled { get; set; } = false;

        /// <summary>
        /// Filled by the component reference capture in BuildFormContent, so it stays null until
        /// the form has rendered once.
        /// </summary>
        public BlazoredTextEditor textEditor { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Records the current address in the page history before any early return can happen.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

            // Must run before the ownership check below, which reads _dbContributor and _user.
            await GetContributorData();

            reviewVM = await reviewService.GetReview(reviewId);
            // For grade 3 this sets zero_stars through three_stars to the background style and
            // leaves four_stars and five_stars empty.
            await RestoreRating(reviewVM.Rating.Grade);
            _ratingSelected = reviewVM.Rating.Grade;

            // Access is denied when no contributor was found, or when the review belongs to
            // another contributor and the user is not an administrator. An administrator may edit
            // anyone's review.
            if (_dbContributor is null || (reviewVM.ContributorId != _dbContributor.Id && !_user.IsInRole(Roles.Administrator)))
            {
                // The form stays hidden, and BuildRenderTree shows displayNotAuthoredMsg in its
                // place if the loaded review has a non-zero Id.
                toastService.ShowError("Du har ikke rettigheder til at redigere denne anmeldelse!");
                this.displayEditForm = false;
                return;
            }

            // Used only by the header, which shows the name when the institution is present with a
            // non-zero Id.
            this._institution = reviewVM.Institution;
            this.displayEditForm = true;
        }

        /// <summary>
        /// Reads the authentication state, takes the email claim and treats the user as a known
        /// contributor only when the service returns a record with a non-zero Id. Otherwise it
        /// shows an error toast and disables the submit button instead of throwing.
        /// </summary>
        private async Task GetContributorData()
        {
            var authState = await authenticationStateTask;
            _user = authState.User;

            // Null when the principal carries no claim of type "email"; the value is passed on as
            // it is.
            _identityUserEmail = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;

            ContributorVM fetchedContributorVM = await contributorService.GetContributorByEmail(_identityUserEmail);

            if (fetchedContributorVM is not null && fetchedContributorVM.Id != 0)
            {
                this.reviewVM.ContributorId = fetchedContributorVM.Id;
                this.reviewVM.Contributor = null;
                this._dbContributor = fetchedContributorVM;
            }
            else
            {
                toastService.ShowError(_notFoundContributorMessage);
                _isButtonDisabled = true;
            }
        }

        /// <summary>
        /// Shows the current _modalMessage in a DisplayMessage modal and clears the field
        /// afterwards, so a later modal starts empty.
        /// </summary>
        private void ShowModal()
        {
            var parameters = new ModalParameters();
            parameters.Add(nameof(DisplayMessage.Message), _modalMessage);

            Modal.Show<DisplayMessage>("Passing Data", parameters);

            _modalMessage = "";
        }


        /// <summary>
        /// Inline styles for the six star labels; an empty string means no inline style. Only
        /// RestoreRating writes them, so they reflect the grade loaded with the review, not later
        /// clicks.
        /// </summary>
        public string zero_stars = "";
        public string one_star = "";
        public string two_stars = "";
        public string three_stars = "";
        public string four_stars = "";
        public string five_stars = "";

        private string displayNotAuthoredMsg = "Du har ikke rettigheder til at ændre denne anmeldelse!";
        /// <summary>
        /// Only records the grade. The EventCallback is created with this component as receiver, so
        /// Blazor re-renders afterwards and the label showing the given number of stars updates.
        /// </summary>
        private async Task HandleRatingClick(int rating)
        {
            _ratingSelected = rating;
            reviewVM.Rating.Grade = rating;
        }

        /// <summary>
        /// Gives stars 0 up to the given grade the background style, cumulatively. Null, or a value
        /// outside 0 to 5, matches no branch and leaves every style as it was.
        /// </summary>
        private async Task RestoreRating(int? rating)
        {
            if (rating == 0)
            {
                zero_stars = "background-position: 0 0;";
            }
            else if (rating == 1)
            {
                zero_stars = "background-position: 0 0;";
                one_star = "background-position: 0 0;";
            }
            else if (rating == 2)
            {
                zero_stars = "background-position: 0 0;";
                one_star = "background-position: 0 0;";
                two_stars = "background-position: 0 0;";
            }
            else if (rating == 3)
            {
                zero_stars = "background-position: 0 0;";
                one_star = "background-position: 0 0;";
                two_stars = "background-position: 0 0;";
                three_stars = "background-position: 0 0;";
            }
            else if (rating == 4)
            {
                zero_stars = "background-position: 0 0;";
                one_star = "background-position: 0 0;";
                two_stars = "background-position: 0 0;";
                three_stars = "background-position: 0 0;";
                four_stars = "background-position: 0 0;";
            }
            else if (rating == 5)
            {
                zero_stars = "background-position: 0 0;";
                one_star = "background-position: 0 0;";
                two_stars = "background-position: 0 0;";
                three_stars = "background-position: 0 0;";
                four_stars = "background-position: 0 0;";
                five_stars = "background-position: 0 0;";
            }
        }

        /// <summary>
        /// EditForm calls this only after data-annotation validation passes. It then checks the
        /// grade and the commentary itself, and each failed check returns without saving.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            // A review loaded without a grade stays null here until a star is clicked.
            if (!_ratingSelected.HasValue)
            {
                _modalMessage = "Du skal vælge en rating før du kan oprette en anmeldelse. ";

                var parameters = new ModalParameters();
                parameters.Add(nameof(DisplayMessage.Message), _modalMessage);
                // Tells the modal to offer only the confirming button.
                parameters.Add(nameof(DisplayMessage.OnlyShowOkButton), true);

                Modal.Show<DisplayMessage>("Passing Data", parameters);

                _modalMessage = "";

                return;
            }

            // The fallback never applies because the HasValue check above has already returned for
            // null.
            int grade = _ratingSelected ?? 0;
            // get the complete ratingVM from db based on the rating the user clicked
            RatingVM fetchedRatingVM = await ratingService.GetRatingByGradeValue(grade);

            // sets the value of foreign key from db
            reviewVM.RatingId = fetchedRatingVM.Id;
            // The update carries both the foreign key and the full stored rating for the clicked
            // grade.
            reviewVM.Rating = fetchedRatingVM;

            CommentVM tempComment = reviewVM.Comment;

            // The commentary lives only in the editor, not in a bound input, so it has to be read
            // explicitly at submit time. textEditor is set because the form has already rendered.
            string htmlContent = await textEditor.GetHTML();

            tempComment.ReviewCommentary = htmlContent;

            // An empty editor result leaves the review unsaved and puts the message into the
            // paragraph above the title field.
            if (string.IsNullOrEmpty(reviewVM.Comment.ReviewCommentary))
            {
                _infoMessage = "Du skal give en anmeldelse";

                return;
            }

            // Cleared before the call so an earlier warning does not linger.
            _infoMessage = string.Empty;

            var response = await reviewService.UpdateReview(reviewId, reviewVM);

            if (response.Success)
            {
                // forceLoad false keeps this an in-app navigation with no full page reload.
                navigationManager.NavigateTo("/confirmupdate/", false);
            }

            // Runs whether or not the update succeeded; on failure it shows the service's message
            // in the warning paragraph.
            _infoMessage = response.Message;
        }

        /// <summary>
        /// Each sequence number is a fixed literal so Blazor's diff can match elements between
        /// renders; computing them at run time would defeat that matching. The five nested wrappers
        /// always render, and the content inside them depends on the loading and permission state.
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
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "col-lg-8");
            builder.AddAttribute(11, CssScope);
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "box_general write_review");
            builder.AddAttribute(14, CssScope);

            // False while loading and after a denial.
            if (displayEditForm)
            {
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "create-review-header");
                builder.AddAttribute(17, CssScope);
                builder.AddMarkupContent(18, " Opdater din anmeldelse ");
                if (_institution != null && _institution.Id != 0)
                {
                    builder.OpenElement(19, "span");
                    builder.AddAttribute(20, CssScope);
                    builder.AddMarkupContent(21, " af:   ");
                    builder.AddContent(22, _institution.Name);
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.AddMarkupContent(27, " ");

                // EditForm owns the validation context for reviewVM and invokes HandleValidSubmit
                // only on a valid submit.
                builder.OpenComponent<EditForm>(28);
                builder.AddComponentParameter(29, nameof(EditForm.Model), reviewVM);
                builder.AddComponentParameter(30, nameof(EditForm.OnValidSubmit), EventCallback.Factory.Create<EditContext>(this, new Func<Task>(HandleValidSubmit)));
                // The content ignores the EditContext argument and always renders
                // BuildFormContent.
                builder.AddComponentParameter(31, nameof(EditForm.ChildContent), (RenderFragment<EditContext>)(context => BuildFormContent));
                builder.CloseComponent();
            }
            else if (reviewVM.Id != 0)
            {
                // Reached only when editing is denied for a loaded review; during loading the
                // placeholder has no Id, so nothing renders here.
                builder.OpenElement(225, "div");
                builder.AddAttribute(226, "class", "create-review-header");
                builder.AddAttribute(227, CssScope);
                builder.AddContent(228, displayNotAuthoredMsg);
                builder.CloseElement();
            }

            // Closes the five wrappers opened above, innermost first.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Renders the validators, the star picker with its summary label, the warning paragraph,
        /// the title and year inputs, the rich-text editor and the submit button. Its sequence
        /// numbers continue on from those in BuildRenderTree.
        /// </summary>
        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(32);
            builder.CloseComponent();
            builder.AddMarkupContent(33, " ");
            builder.OpenComponent<ValidationSummary>(34);
            builder.CloseComponent();
            builder.AddMarkupContent(35, " ");

            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "rating_submit");
            builder.AddAttribute(38, CssScope);
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "form-group");
            builder.AddAttribute(41, CssScope);
            builder.AddMarkupContent(42, "<label class=\"d-block\" b-39qmbk2ayw>Giv en rating</label> ");
            builder.OpenElement(43, "span");
            builder.AddAttribute(44, "class", "rating");
            builder.AddAttribute(45, CssScope);
            // Stars enter the markup from five down to zero. Each AddStar call gets its own
            // region, so its inner numbers 0 to 12 never collide.
            AddStar(builder, 46, 5, "rating-input", "rating-star", five_stars);
            builder.AddMarkupContent(59, " ");
            AddStar(builder, 60, 4, "rating-input", "rating-star", four_stars);
            builder.AddMarkupContent(73, " ");
            AddStar(builder, 74, 3, "rating-input", "rating-star", three_stars);
            builder.AddMarkupContent(87, " ");
            AddStar(builder, 88, 2, "rating-input", "rating-star", two_stars);
            builder.AddMarkupContent(101, " ");
            AddStar(builder, 102, 1, "rating-input", "rating-star", one_star);
            builder.AddMarkupContent(115, " ");
            // Grade zero uses the red input and label classes.
            AddStar(builder, 116, 0, "rating-input-red", "rating-star-red", zero_stars);
            builder.CloseElement();
            builder.AddMarkupContent(129, " ");

            builder.OpenElement(130, "div");
            builder.AddAttribute(131, CssScope);
            builder.OpenElement(132, "label");
            builder.AddAttribute(133, "class", "selected_rating_value");
            builder.AddAttribute(134, CssScope);
            // Reads the grade from reviewVM, which star clicks update, so this label follows the
            // latest click. Grade 1 gets the singular wording; every other value, zero included,
            // gets the plural form with the number.
            if (reviewVM != null && reviewVM.Rating.Grade.HasValue)
            {
                if (reviewVM.Rating.Grade == 1)
                {
                    builder.AddMarkupContent(135, "<span b-39qmbk2ayw>Du har givet 1 stjerne</span>");
                }
                else
                {
                    builder.OpenElement(136, "span");
                    builder.AddAttribute(137, CssScope);
                    builder.AddContent(138, "Du har givet ");
                    builder.AddContent(139, reviewVM.Rating.Grade);
                    builder.AddContent(140, " stjerner");
                    builder.CloseElement();
                }
            }
            // Closes the label, its div, the form-group and the rating_submit wrapper.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(141, " ");

            builder.OpenElement(142, "div");
            builder.AddAttribute(143, CssScope);
            builder.OpenElement(144, "p");
            builder.AddAttribute(145, "class", "validation-error-message");
            builder.AddAttribute(146, CssScope);
            // Shows either the empty-commentary warning or the service's failure message.
            builder.AddContent(147, _infoMessage);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(148, " ");

            builder.OpenElement(149, "div");
            builder.AddAttribute(150, "class", "form-group");
            builder.AddAttribute(151, CssScope);
            builder.AddMarkupContent(152, "<label for=\"Title\" b-39qmbk2ayw>Skriv en titel</label> ");
            builder.OpenComponent<InputText>(153);
            builder.AddComponentParameter(154, "class", "form-control");
            builder.AddComponentParameter(155, "id", "Title");
            builder.AddComponentParameter(156, "MaxLength", "500");
            builder.AddComponentParameter(157, "type", "text");
            builder.AddComponentParameter(158, "placeholder", "Angiv en titel til din anmeldelse");
            // Value, ValueChanged and ValueExpression are written out by hand, the same trio a
            // bind directive produces. ValueExpression is what lets ValidationMessage find the
            // Title field.
            builder.AddComponentParameter(159, nameof(InputText.Value), reviewVM.Title);
            builder.AddComponentParameter(160, nameof(InputText.ValueChanged), EventCallback.Factory.Create<string>(this, (string value) => reviewVM.Title = value));
            builder.AddComponentParameter(161, nameof(InputText.ValueExpression), (Expression<Func<string>>)(() => reviewVM.Title));
            builder.CloseComponent();
            builder.AddMarkupContent(162, " ");
            builder.OpenComponent<ValidationMessage<string>>(163);
            builder.AddComponentParameter(164, "For", (Expression<Func<string>>)(() => reviewVM.Title));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(165, " ");

            builder.OpenElement(166, "div");
            builder.AddAttribute(167, "class", "form-group");
            builder.AddAttribute(168, CssScope);
            builder.AddMarkupContent(169, "<label for=\"YearForJobInterview\" b-39qmbk2ayw>Årstal for jobsamtalen</label> ");
            // Nullable, so an empty box is accepted and stores null.
            builder.OpenComponent<InputNumber<int?>>(170);
            builder.AddComponentParameter(171, "class", "form-control");
            builder.AddComponentParameter(172, "style", "width: 90px;");
            builder.AddComponentParameter(173, "id", "YearForJobInterview");
            builder.AddComponentParameter(174, "placeholder", "Årstal");
            builder.AddComponentParameter(175, "Value", reviewVM.YearForJobInterview);
            builder.AddComponentParameter(176, "ValueChanged", EventCallback.Factory.Create<int?>(this, (int? value) => reviewVM.YearForJobInterview = value));
            builder.AddComponentParameter(177, "ValueExpression", (Expression<Func<int?>>)(() => reviewVM.YearForJobInterview));
            builder.CloseComponent();
            builder.AddMarkupContent(178, " ");
            builder.OpenComponent<ValidationMessage<int?>>(179);
            builder.AddComponentParameter(180, "For", (Expression<Func<int?>>)(() => reviewVM.YearForJobInterview));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(181, " ");

            builder.OpenElement(182, "div");
            builder.AddAttribute(183, "class", "form-group");
            builder.AddAttribute(184, CssScope);
            builder.AddMarkupContent(185, "<label for=\"ReviewCommentary\" b-39qmbk2ayw>Skriv din anmeldelse</label> ");
            // The editor is not bound. Its initial content comes from the stored commentary, and
            // HandleValidSubmit reads it back with GetHTML.
            builder.OpenComponent<BlazoredTextEditor>(186);
            builder.AddComponentParameter(187, "Placeholder", "Opdater din anmeldelse herinde");
            builder.AddComponentParameter(188, "ToolbarContent", (RenderFragment)BuildToolbarContent);
            // Sequence numbers 189 to 219 are used inside BuildToolbarContent, so numbering
            // resumes at 220.
            builder.AddComponentParameter(220, "EditorContent", (RenderFragment)(editorBuilder =>
                editorBuilder.AddContent(221, SafeHtml.Markup(reviewVM.Comment.ReviewCommentary))));
            // Runs after render and stores the editor instance that HandleValidSubmit reads.
            builder.AddComponentReferenceCapture(222, value => textEditor = (BlazoredTextEditor)value);
            builder.CloseComponent();
            builder.CloseElement();

            // The disabled button is red, and the early return skips the enabled one.
            if (_isButtonDisabled)
            {
                builder.AddMarkupContent(223, "<button class=\"btn btn-danger\" type=\"submit\" style=\"width:100px;\" disabled b-39qmbk2ayw>Opdater</button>");
                return;
            }

            builder.AddMarkupContent(224, "<button class=\"btn btn-success\" type=\"submit\" style=\"width:100px;\" b-39qmbk2ayw>Opdater</button>");
        }

        /// <summary>
        /// Emits one radio input and its styled label inside a region keyed by sequence. The id,
        /// such as "3_star", links the label to its input through the for attribute, so clicking
        /// the label selects the radio.
        /// </summary>
        private void AddStar(RenderTreeBuilder builder, int sequence, int grade, string inputClass, string labelClass, string style)
        {
            string id = $"{grade}_star";

            builder.OpenRegion(sequence);
            builder.OpenElement(0, "input");
            builder.AddAttribute(1, "type", "radio");
            builder.AddAttribute(2, "class", inputClass);
            builder.AddAttribute(3, "id", id);
            // A shared name makes all six radios one group, so at most one is checked at a time.
            builder.AddAttribute(4, "name", "rating-input");
            builder.AddAttribute(5, "value", $"{grade} Stars");
            // The lambda captures grade separately for each call, so each star reports its own
            // value.
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => HandleRatingClick(grade))));
            builder.AddAttribute(7, CssScope);
            builder.CloseElement();
            builder.OpenElement(8, "label");
            builder.AddAttribute(9, "for", id);
            builder.AddAttribute(10, "class", labelClass);
            builder.AddAttribute(11, "style", style);
            builder.AddAttribute(12, CssScope);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Builds the editor toolbar: a header select with a default option and options 1 to 5,
        /// then fixed groups for inline formats, colours, lists and links. The ql- class names are
        /// the ones the Quill editor behind BlazoredTextEditor looks for.
        /// </summary>
        private void BuildToolbarContent(RenderTreeBuilder builder)
        {
            builder.OpenElement(189, "select");
            builder.AddAttribute(190, "class", "ql-header");
            builder.AddAttribute(191, CssScope);
            builder.OpenElement(192, "option");
            builder.AddAttribute(193, "selected");
            builder.AddAttribute(194, CssScope);
            builder.CloseElement();
            // The loop reuses sequence numbers 195 to 198 on every pass, which Blazor allows for
            // elements emitted in a loop.
            for (int headerLevel = 1; headerLevel <= 5; headerLevel++)
            {
                builder.AddMarkupContent(195, " ");
                builder.OpenElement(196, "option");
                builder.AddAttribute(197, "value", headerLevel.ToString());
                builder.AddAttribute(198, CssScope);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(215, " ");
            builder.AddMarkupContent(216, "<span class=\"ql-formats\" b-39qmbk2ayw><button class=\"ql-bold\" b-39qmbk2ayw></button> <button class=\"ql-italic\" b-39qmbk2ayw></button> <button class=\"ql-underline\" b-39qmbk2ayw></button> <button class=\"ql-strike\" b-39qmbk2ayw></button></span> ");
            builder.AddMarkupContent(217, "<span class=\"ql-formats\" b-39qmbk2ayw><select class=\"ql-color\" b-39qmbk2ayw></select> <select class=\"ql-background\" b-39qmbk2ayw></select></span> ");
            builder.AddMarkupContent(218, "<span class=\"ql-formats\" b-39qmbk2ayw><button class=\"ql-list\" value=\"ordered\" b-39qmbk2ayw></button> <button class=\"ql-list\" value=\"bullet\" b-39qmbk2ayw></button></span> ");
            builder.AddMarkupContent(219, "<span class=\"ql-formats\" b-39qmbk2ayw><button class=\"ql-link\" b-39qmbk2ayw></button></span>");
        }
    }
}
