/*
 * Implements the page for writing a review of an institution; only administrators and contributors
 * may open it, and its markup is built by hand in BuildRenderTree. On initialization it records
 * the page in the history and loads the institution named by the route id into reviewVM and
 * _institution. It then looks up the signed-in contributor by the email claim; a failed lookup, or
 * a missing route id, sets _isButtonDisabled so the Send button renders disabled. Without a route
 * id the page shows a typeahead, and HandleSearch binds the chosen institution and checks whether
 * this contributor has already reviewed it. HandleRatingClick stores the clicked grade, and
 * HandleValidSubmit requires that grade and a non-empty editor body, fills in the dates, creates
 * the review, recomputes the institution's average rating from all of its reviews and navigates to
 * a confirmation page.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Blazored.TextEditor;
using Blazored.Toast.Services;
using Blazored.Typeahead;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.AI;
using veltaren.dk.BlazorUI.Models.Comment;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Models.Requirement;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Pages.Reviews
{
    /// <summary>
    /// The optional int route segment fills institutionId, which stays 0 when the segment is
    /// absent.
    /// </summary>
    [Authorize(Roles = "Administrator, Contributor")]
    [Route("/reviews/create/{institutionId:int?}")]
    public class Create : ComponentBase
    {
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
        public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Page history shared across pages: OnInitializedAsync pushes the current URI, and the
        /// Back link reads its target from it.
        /// </summary>
        [Inject]
        PageHistoryState pageHistoryState { get; set; }

        [Inject]
        IToastService toastService { get; set; }

        [CascadingParameter]
        public IModalService Modal { get; set; }

        /// <summary>
        /// Awaited once in GetContributorData to get the signed-in principal, whose email claim
        /// identifies the contributor.
        /// </summary>
        [CascadingParameter]
        private Task<AuthenticationState> authenticationStateTask { get; set; }

        /// <summary>
        /// Bound from the optional route segment; 0 means no institution was given, which switches
        /// the side panel to the typeahead search.
        /// </summary>
        [Parameter]
        public int institutionId { get; set; }

        private ClaimsPrincipal _user { get; set; }

        private ContributorVM _contributor { get; set; }

        private InstitutionVM _institution { get; set; }

        private string _userEmail { get; set; }

        public string _infoMessage { get; private set; }

        /// <summary>
        /// Stays null until a rating input is clicked, so a grade of 0 remains a valid choice
        /// distinct from no choice; HandleValidSubmit refuses to submit while it is null.
        /// </summary>
        private int? _ratingSelected { get; set; }

        /// <summary>
        /// Starts true and is set false only by GetInstitutionData when the route carried no id; it
        /// decides between showing the loaded institution and showing the typeahead search.
        /// </summary>
        public bool _isInstitutionParameterSet { get; set; } = true;

        public bool _haveAlreadyMadeReviewOfInstitution { get; set; } = false;

        /// <summary>
        /// Set true by a failed lookup, a missing route id, a cleared search or an existing review;
        /// only HandleSearch sets it back to false, after confirming the contributor has no review
        /// of the chosen institution.
        /// </summary>
        public bool _isButtonDisabled { get; set; } = false;

        public string _modalMessage { get; set; } = string.Empty;
        private string? _notFoundContributorMessage { get; set; } = "Logget ind bruger er ikke fundet i vores system. Venligst log ud og log ind igen.";

        /// <summary>
        /// Two-way value of the typeahead; null until a search result is chosen, and reset to null
        /// when the selection is cleared.
        /// </summary>
        InstitutionVM selectedInstitution;
        /// <summary>
        /// Model bound to the EditForm; the nested objects are created up front so the form inputs
        /// and HandleRatingClick can write into Rating, Comment and the others without null checks.
        /// </summary>
        ReviewVM reviewVM = new ReviewVM
        {
            Rating = new RatingVM(),
            Comment = new CommentVM(),
            Requirement = new RequirementVM(),
            Category = new Models.Category.CategoryVM()
        };

        /// <summary>
        /// Filled by the component reference capture in RenderFormContent; HandleValidSubmit reads
        /// the editor's HTML through it, so it is only usable after the form has rendered.
        /// </summary>
        public BlazoredTextEditor textEditor { get; set; }

        /// <summary>
        /// Institution data is loaded before contributor data; neither method stops the other on a
        /// not-found result, so each can show its own error toast and disable submission.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            await GetInstitutionData();
            await GetContributorData();
        }

        /// <summary>
        /// Resolves the route id into an institution; a response with Id 0 counts as not found, the
        /// same as null.
        /// </summary>
        private async Task GetInstitutionData()
        {
            if (institutionId != 0)
            {
                //Get the institution data if there is an id provided
                var response = await institutionService.GetInstitution(institutionId);

                if (response != null && response.Id != 0)
                {
                    reviewVM.InstitutionId = response.Id;
                    // Avoid sending the INSTITUTION to the API when binding to the EditForm
                    reviewVM.Institution = null;

                    //This object is only used for rendering purposes
                    _institution = response;
                    // END
                }
                else
                {
                    toastService.ShowError("Den valgte virksomhed eller institution er ikke fundet i vores system.");
                    _isButtonDisabled = true;
                }
            }
            else
            {
                // No id was given: the typeahead takes over, and Send stays disabled until a
                // search picks an institution the contributor has not reviewed yet.
                _isInstitutionParameterSet = false;
                _isButtonDisabled = true;
            }
        }

        /// <summary>
        /// Reads the value of the first claim whose type is exactly "email"; if no such claim
        /// exists, the lookup is called with a null email.
        /// </summary>
        private async Task GetContributorData()
        {
            //Get the user email
            var user = await authenticationStateTask;
            _user = user.User;

            _userEmail = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
            //END Get the user email
            var response = await contributorService.GetContributorByEmail(_userEmail);

            // As with the institution, an Id of 0 is treated like a null response and disables
            // submission.
            if (response != null && response.Id != 0)
            {
                reviewVM.ContributorId = response.Id;
                // Avoid sending the CONTRIBUTOR to the API when binding to the EditForm
                reviewVM.Contributor = null;

                //This object is only used for rendering purposes
                _contributor = response;
                // END
            }
            else
            {
                toastService.ShowError(_notFoundContributorMessage);
                _isButtonDisabled = true;
            }
        }

        /// <summary>
        /// Runs only after the EditForm's data annotation validation has passed, then adds two
        /// checks of its own: a chosen rating and a non-empty editor body.
        /// </summary>
        private async Task HandleValidSubmit()
        {
            // No rating chosen: show a message modal with only an OK button and return before any
            // service call.
            if (!_ratingSelected.HasValue)
            {
                _modalMessage = "Du skal vælge en rating før du kan oprette en anmeldelse. ";

                ModalParameters parameters = new ModalParameters();
                parameters.Add(nameof(DisplayMessage.Message), _modalMessage);
                parameters.Add(nameof(DisplayMessage.OnlyShowOkButton), true);

                Modal.Show<DisplayMessage>("Passing Data", parameters);

                // The message is cleared after Show so that a later ShowModal call does not reuse
                // it.
                _modalMessage = "";

                return;
            }

            // The chosen grade is turned into the stored rating record, and both its id and the
            // record itself are put on the model.
            var rating = await ratingService.GetRatingByGradeValue(_ratingSelected.Value);

            //Bind Data
            reviewVM.RatingId = rating.Id;
            reviewVM.Rating = rating;

            // The editor content is read at submit time rather than bound, so the commentary is
            // whatever HTML the editor holds at that moment.
            reviewVM.Comment.ReviewCommentary = await textEditor.GetHTML();

            // An empty commentary only sets the info message shown above the title field; nothing
            // is sent.
            if (string.IsNullOrEmpty(reviewVM.Comment.ReviewCommentary))
            {
                _infoMessage = "Du skal give en anmeldelse";
            }
            else
            {
                _infoMessage = string.Empty;
                // StartDate and DatePosted use the current local time, and EndDate lies ten years
                // after it.
                reviewVM.StartDate = DateTime.Now;
                reviewVM.EndDate = DateTime.Now.AddYears(10);
                reviewVM.DatePosted = DateTime.Now;
                reviewVM.Deactivated = false;
                var response = await reviewService.CreateReview(reviewVM);

                // On success the average is recomputed before navigating to the confirmation page;
                // in both cases _infoMessage then takes the response message.
                if (response.Success)
                {
                    await CalculateAverageRating(reviewVM, _institution);
                    navigationManager.NavigateTo("/confirmcreate/");
                }

                _infoMessage = response.Message;
            }
        }

        /// <summary>
        /// Recomputes the average from every review the service returns for the institution, then
        /// writes it back through UpdateInstitution together with the whole institution model; for
        /// grades 4, 5 and 2 the sum is 11 over 3 reviews, giving about 3.67.
        /// </summary>
        private async Task CalculateAverageRating(ReviewVM reviewVM, InstitutionVM institutionVM)
        {
            var ratingSum = 0;
            var counter = 0;
            decimal averageRating = 0;

            foreach (var review in await reviewService.GetReviewsWithDetailsByInstitution((int)reviewVM.InstitutionId))
            {
                ratingSum = ratingSum + (int)review?.Rating?.Grade;
                counter++;
            }

            // Calculate average rating
            averageRating = (decimal)ratingSum / counter;

            // Update the property and the db accordingly
            institutionVM.AverageRating = averageRating;
            // The caller passes the page's _institution, so its AverageRating is changed in place
            // as well as sent with the update.
            await institutionService.UpdateInstitution((int)reviewVM.InstitutionId, institutionVM);
        }

        /// <summary>
        /// Sends the title and the commentary to the AI text service in two separate calls and
        /// compares each reply with its original using static string.Equals, which is an exact
        /// ordinal comparison, so any difference at all counts as a correction.
        /// </summary>
        private async Task ValidateUsingAI()
        {
            //Validate the title and commentary fields in the review.Use chatgpt to correct eventual spelling errors and/or inproper language.
            OpenAIDto aiResponse = new OpenAIDto();

            string prompt = $"Ret følgende sætning for grammatik og tone: {reviewVM.Title}{reviewVM.Comment.ReviewCommentary}";

            aiResponse.Title = await openAITextService.SpeakToAI(reviewVM.Title);
            aiResponse.Description = await openAITextService.SpeakToAI(reviewVM.Comment.ReviewCommentary);

            aiResponse.IsTitleModified = string.Equals(aiResponse.Title, reviewVM.Title) ? false : true;
            aiResponse.IsDescriptionModified = string.Equals(aiResponse.Description, reviewVM.Comment.ReviewCommentary) ? false : true;

            // The case where both fields changed is checked first so it wins over the single-field
            // messages; if neither changed, no toast appears.
            if (aiResponse.IsTitleModified && aiResponse.IsDescriptionModified)
            {
                toastService.ShowError("titel og kommentar er blevet korrigeret af AI");
            }
            else if (aiResponse.IsTitleModified)
            {
                toastService.ShowError("titlen er blevet korrigeret af AI");
            }
            else if (aiResponse.IsDescriptionModified)
            {
                toastService.ShowError("kommentar er blevet korrigeret af AI");
            }
        }

        /// <summary>
        /// Shows _modalMessage in the DisplayMessage modal without the OnlyShowOkButton parameter
        /// that the rating check passes, then clears the message.
        /// </summary>
        private void ShowModal()
        {
            ModalParameters parameters = new ModalParameters();
            parameters.Add(nameof(DisplayMessage.Message), _modalMessage);

            Modal.Show<DisplayMessage>("Passing Data", parameters);

            _modalMessage = "";
        }

        /// <summary>
        /// Search callback for the typeahead, which the attributes in BuildRenderTree limit to
        /// texts of at least two characters, debounced by 500 ms.
        /// </summary>
        private async Task<IEnumerable<InstitutionVM>> SearchInstitutions(string searchText)
        {
            return await institutionService.SearchInstitutions(searchText);
        }

        /// <summary>
        /// ValueChanged handler of the typeahead: null means the selection was cleared, and
        /// anything else is a newly chosen institution.
        /// </summary>
        private async Task HandleSearch(InstitutionVM institution)
        {
            if (institution == null)
            {
                //Clean up after search results changed
                selectedInstitution = institution;

                // Avoid sending the INSTITUTION to the API when binding to the EditForm
                reviewVM.InstitutionId = 0;
                reviewVM.Institution = null;

                // For console logging/toast
                _institution = selectedInstitution;
                // END

                _isButtonDisabled = true;

                // Goes back to the route without an id; the false argument means no forced reload.
                navigationManager.NavigateTo($"/reviews/create/", false);
            }
            else
            {
                selectedInstitution = institution;
                //Bind Data
                reviewVM.InstitutionId = selectedInstitution.Id;

                // Avoid sending the INSTITUTION to the API when binding to the EditForm
                reviewVM.Institution = null;

                //For console logging/toast
                _institution = selectedInstitution;
                //END

                // Without a contributor (the lookup failed at start) no review can be made
                if (_contributor == null)
                    return;

                // Looks for an existing review by this contributor of this institution; a result
                // with Id 0 counts as none.
                var getReview = await reviewService.GetReviewOfInstitutionByContributor(_contributor.Id, institution.Id);

                if (getReview != null && getReview.Id != 0)
                {
                    //Show message in the page that the user has already made a review of this earlier
                    _isButtonDisabled = true;
                    _haveAlreadyMadeReviewOfInstitution = true;
                    StateHasChanged();
                }
                else
                {
                    // This is the only path that re-enables Send; navigating to the id route then
                    // puts the chosen id into institutionId.
                    _isButtonDisabled = false;
                    _haveAlreadyMadeReviewOfInstitution = false;

                    //Should reroute to get the required data
                    navigationManager.NavigateTo($"/reviews/create/{institution.Id}", false);
                }
            }
        }

        /// <summary>
        /// Writes the grade both to _ratingSelected, which the submit check reads, and to
        /// reviewVM.Rating.Grade, which the label under the stars displays.
        /// </summary>
        private async Task HandleRatingClick(int rating)
        {
            //bind data
            _ratingSelected = rating;
            reviewVM.Rating.Grade = rating;
        }

        /// <summary>
        /// Builds a two-column row, with the review form in the wide left column and the
        /// institution details or search in the narrow right one; each call site keeps a fixed
        /// sequence number, including those inside branches, because the render tree diff matches
        /// frames by these numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddAttribute(1, "class", "margin_main_container");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container margin_60_35");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "row");

            // Review form
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col-lg-8");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "box_general write_review");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "create-review-header");
            builder.AddContent(12, "Lav en anmeldelse ");
            // The header names the institution loaded from the route first and falls back to the
            // typeahead selection; an Id of 0 counts as not set in both cases.
            if (institutionId != 0 && _institution != null && _institution.Id != 0)
            {
                builder.OpenElement(13, "span");
                builder.AddContent(14, "af: ");
                builder.AddContent(15, _institution.Name);
                builder.CloseElement();
            }
            else if (selectedInstitution != null && selectedInstitution.Id != 0)
            {
                builder.OpenElement(16, "span");
                builder.AddContent(17, "af: ");
                builder.AddContent(18, selectedInstitution.Name);
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenComponent<EditForm>(19);
            builder.AddAttribute(20, "Model", reviewVM);
            builder.AddAttribute(21, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            // The form body ignores the EditContext argument and is built entirely by
            // RenderFormContent.
            builder.AddAttribute(22, "ChildContent", (RenderFragment<EditContext>)(context => new RenderFragment(RenderFormContent)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Institution information / selection
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "col-lg-4");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "box_general write_review");
            // With a route id, show the loaded institution, or nothing if the lookup failed;
            // without one, show the typeahead and the current selection.
            if (_isInstitutionParameterSet)
            {
                if (_institution != null && _institution.Id != 0)
                {
                    builder.AddMarkupContent(27, "<div class=\"blazored-you-are-about\"><b>Du er ved at lave en anmeldelse af:</b></div>");
                    builder.OpenElement(28, "div");
                    builder.OpenElement(29, "h3");
                    builder.AddContent(30, _institution.Name);
                    builder.CloseElement();
                    builder.AddContent(31, RenderInstitutionDetails(_institution));
                    builder.CloseElement();
                }
            }
            else
            {
                builder.AddMarkupContent(32, "<p class=\"type-ahead\">Du skal vælge en virksomhed eller institution</p>");
                builder.OpenElement(33, "div");
                // The search item type and the value type are both InstitutionVM, so the chosen
                // search result itself becomes the bound value.
                builder.OpenComponent<BlazoredTypeahead<InstitutionVM, InstitutionVM>>(34);
                builder.AddAttribute(35, "SearchMethod", new Func<string, Task<IEnumerable<InstitutionVM>>>(SearchInstitutions));
                builder.AddAttribute(36, "Value", selectedInstitution);
                builder.AddAttribute(37, "ValueChanged", EventCallback.Factory.Create<InstitutionVM>(this, HandleSearch));
                // Together with Value and ValueChanged, this expression tells the component which
                // field it is bound to.
                builder.AddAttribute(38, "ValueExpression", (Expression<Func<InstitutionVM>>)(() => selectedInstitution));
                builder.AddAttribute(39, "placeholder", "Search...");
                builder.AddAttribute(40, "Debounce", 500);
                builder.AddAttribute(41, "MaximumSuggestions", 50);
                builder.AddAttribute(42, "MinimumLength", 2);
                builder.AddAttribute(43, "tabindex", "1");
                builder.AddAttribute(44, "SelectedTemplate", (RenderFragment<InstitutionVM>)(institution => templateBuilder => templateBuilder.AddContent(0, institution.Name)));
                builder.AddAttribute(45, "ResultTemplate", (RenderFragment<InstitutionVM>)(institution => templateBuilder => templateBuilder.AddContent(0, institution.Name)));
                // When a search finds nothing, the template offers a link to the page for creating
                // an institution.
                builder.AddAttribute(46, "NotFoundTemplate", (RenderFragment<string>)(searchText => templateBuilder =>
                    templateBuilder.AddMarkupContent(0, "Desværre der var ingen resultater. <br>Du kan <a href=\"/institutions/create/\">oprette institutionen her</a>")));
                builder.CloseComponent();
                builder.CloseElement();

                if (selectedInstitution != null)
                {
                    builder.OpenElement(47, "div");
                    builder.AddAttribute(48, "class", "selected-institution");
                    builder.OpenElement(49, "strong");
                    builder.AddContent(50, "Du har valgt ");
                    builder.AddContent(51, selectedInstitution.Name);
                    builder.CloseElement();
                    builder.AddContent(52, RenderInstitutionDetails(selectedInstitution));
                    builder.CloseElement();

                    // If the contributor has already reviewed this institution, the warning
                    // appears under the details; otherwise a non-breaking space is rendered in its
                    // place.
                    if (_haveAlreadyMadeReviewOfInstitution)
                    {
                        builder.OpenElement(53, "div");
                        builder.AddAttribute(54, "class", "selected-institution-already-existing-review");
                        builder.OpenElement(55, "strong");
                        builder.AddContent(56, "Du har allerede lavet en anmeldelse af ");
                        builder.AddContent(57, selectedInstitution.Name);
                        builder.CloseElement();
                        builder.CloseElement();
                    }
                    else
                    {
                        builder.AddMarkupContent(58, "<span>&nbsp;</span>");
                    }
                }
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Sequence numbers restart at 0 here because this method builds a separate RenderFragment
        /// with its own frame sequence.
        /// </summary>
        private void RenderFormContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(1);
            builder.CloseComponent();

            // Rating
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "rating_submit");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "form-group");
            builder.AddMarkupContent(6, "<label class=\"d-block\">Giv en rating</label>");
            builder.OpenElement(7, "span");
            builder.AddAttribute(8, "class", "rating");
            // Six radio inputs, each with a label, run from grade 5 down to 0; the loop variable
            // is copied into value so each click lambda captures its own grade, not the shared
            // variable, which ends at -1.
            for (var grade = 5; grade >= 0; grade--)
            {
                var value = grade;
                builder.OpenElement(9, "input");
                builder.AddAttribute(10, "type", "radio");
                // Grade 0 gets the red classes on both its input and its label, and all inputs
                // share one name so only one of them can be checked.
                builder.AddAttribute(11, "class", value == 0 ? "rating-input-red" : "rating-input");
                builder.AddAttribute(12, "id", $"{value}_star");
                builder.AddAttribute(13, "name", "rating-input");
                builder.AddAttribute(14, "value", $"{value} Stars");
                builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleRatingClick(value)));
                builder.CloseElement();
                builder.OpenElement(16, "label");
                builder.AddAttribute(17, "for", $"{value}_star");
                builder.AddAttribute(18, "class", value == 0 ? "rating-star-red" : "rating-star");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(19, "div");
            builder.OpenElement(20, "label");
            builder.AddAttribute(21, "class", "selected_rating_value");
            // Grade 1 gets the singular wording; every other grade, 0 included, gets the plural.
            if (reviewVM != null && reviewVM.Rating.Grade.HasValue)
            {
                if (reviewVM.Rating.Grade == 1)
                {
                    builder.AddMarkupContent(22, "<span>Du har givet 1 stjerne</span>");
                }
                else
                {
                    builder.OpenElement(23, "span");
                    builder.AddContent(24, "Du har givet ");
                    builder.AddContent(25, reviewVM.Rating.Grade);
                    builder.AddContent(26, " stjerner");
                    builder.CloseElement();
                }
            }
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Info message
            builder.OpenElement(27, "div");
            builder.OpenElement(28, "p");
            builder.AddAttribute(29, "class", "validation-error-message");
            builder.AddContent(30, _infoMessage);
            builder.CloseElement();
            builder.CloseElement();

            // Title
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "form-group");
            builder.AddMarkupContent(33, "<label for=\"Title\">Skriv en titel</label>");
            builder.OpenComponent<InputText>(34);
            builder.AddAttribute(35, "class", "form-control");
            builder.AddAttribute(36, "id", "Title");
            // MaxLength is not an InputText parameter, so it passes through as an attribute on the
            // rendered input element.
            builder.AddAttribute(37, "MaxLength", "500");
            builder.AddAttribute(38, "type", "text");
            builder.AddAttribute(39, "placeholder", "Angiv en titel til din anmeldelse");
            builder.AddAttribute(40, "Value", reviewVM.Title);
            builder.AddAttribute(41, "ValueChanged", EventCallback.Factory.Create<string>(this, value => reviewVM.Title = value));
            builder.AddAttribute(42, "ValueExpression", (Expression<Func<string>>)(() => reviewVM.Title));
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<string>>(43);
            builder.AddAttribute(44, "For", (Expression<Func<string>>)(() => reviewVM.Title));
            builder.CloseComponent();
            builder.CloseElement();

            // Year of the job interview
            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "form-group");
            builder.AddMarkupContent(47, "<label for=\"YearForJobInterview\">Årstal for jobsamtalen</label>");
            // Bound as int? so that an empty box yields null instead of a parse error.
            builder.OpenComponent<InputNumber<int?>>(48);
            builder.AddAttribute(49, "class", "form-control");
            builder.AddAttribute(50, "style", "width: 90px;");
            builder.AddAttribute(51, "id", "YearForJobInterview");
            builder.AddAttribute(52, "placeholder", "Årstal");
            builder.AddAttribute(53, "Value", reviewVM.YearForJobInterview);
            builder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => reviewVM.YearForJobInterview = value));
            builder.AddAttribute(55, "ValueExpression", (Expression<Func<int?>>)(() => reviewVM.YearForJobInterview));
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<int?>>(56);
            builder.AddAttribute(57, "For", (Expression<Func<int?>>)(() => reviewVM.YearForJobInterview));
            builder.CloseComponent();
            builder.CloseElement();

            // Review text
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "form-group");
            builder.AddMarkupContent(60, "<label for=\"ReviewCommentary\">Skriv din anmeldelse</label>");
            // EditorContent is empty so the editor starts blank; the captured reference is what
            // HandleValidSubmit reads from.
            builder.OpenComponent<BlazoredTextEditor>(61);
            builder.AddAttribute(62, "Placeholder", "Skriv din anmeldelse herinde");
            builder.AddAttribute(63, "ToolbarContent", new RenderFragment(RenderEditorToolbar));
            builder.AddAttribute(64, "EditorContent", (RenderFragment)(editorBuilder => { }));
            builder.AddComponentReferenceCapture(65, component => textEditor = (BlazoredTextEditor)component);
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(66, "<br>");

            // Buttons
            builder.OpenElement(67, "div");
            builder.AddAttribute(68, "class", "button-container");
            builder.AddAttribute(69, "style", "display: flex; gap: 10px;");
            // Both variants are plain submit buttons; clicking the disabled one does not submit
            // the form, so the flag gates OnValidSubmit.
            if (_isButtonDisabled)
            {
                builder.AddMarkupContent(70, "<button class=\"btn btn-danger\" type=\"submit\" style=\"width:100px;\" disabled>Send</button>");
            }
            else
            {
                builder.AddMarkupContent(71, "<button class=\"btn btn-success\" type=\"submit\" style=\"width:100px;\">Send</button>");
            }
            // The Back link appears only when the history allows it and points to the page two
            // steps back; the current page was added to the history in OnInitializedAsync.
            if (pageHistoryState.CanGoBack())
            {
                builder.OpenComponent<NavLink>(72);
                builder.AddAttribute(73, "class", "btn_1 btn-light");
                builder.AddAttribute(74, "href", pageHistoryState.GetGoNStepsBackPage(2));
                builder.AddAttribute(75, "style", "background-color: #cdcdcd;");
                builder.AddAttribute(76, "ChildContent", (RenderFragment)(linkBuilder => linkBuilder.AddContent(0, "Tilbage")));
                builder.CloseComponent();
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Raw Quill toolbar markup; the ql- classes are what the editor looks for to wire up the
        /// header, text style, color, list and link controls.
        /// </summary>
        private void RenderEditorToolbar(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0,
                "<select class=\"ql-header\">" +
                "<option selected></option>" +
                "<option value=\"1\"></option>" +
                "<option value=\"2\"></option>" +
                "<option value=\"3\"></option>" +
                "<option value=\"4\"></option>" +
                "<option value=\"5\"></option>" +
                "</select>");
            builder.AddMarkupContent(1,
                "<span class=\"ql-formats\">" +
                "<button class=\"ql-bold\"></button>" +
                "<button class=\"ql-italic\"></button>" +
                "<button class=\"ql-underline\"></button>" +
                "<button class=\"ql-strike\"></button>" +
                "</span>");
            builder.AddMarkupContent(2,
                "<span class=\"ql-formats\">" +
                "<select class=\"ql-color\"></select>" +
                "<select class=\"ql-background\"></select>" +
                "</span>");
            builder.AddMarkupContent(3,
                "<span class=\"ql-formats\">" +
                "<button class=\"ql-list\" value=\"ordered\"></button>" +
                "<button class=\"ql-list\" value=\"bullet\"></button>" +
                "</span>");
            builder.AddMarkupContent(4, "<span class=\"ql-formats\"><button class=\"ql-link\"></button></span>");
        }

        /// <summary>
        /// Returns a fragment so the same details block can be embedded for either the route-loaded
        /// institution or the typeahead selection; the CVR line is skipped when that value is null
        /// or empty.
        /// </summary>
        private RenderFragment RenderInstitutionDetails(InstitutionVM institution) => builder =>
        {
            builder.OpenElement(0, "p");
            builder.AddContent(1, "Adresse: ");
            builder.AddContent(2, institution.Address);
            builder.AddMarkupContent(3, "<br>");
            builder.AddContent(4, "Postnummer: ");
            builder.AddContent(5, institution.PostalCode);
            builder.AddMarkupContent(6, "<br>");
            builder.AddContent(7, "By: ");
            builder.AddContent(8, institution.City);
            if (!string.IsNullOrEmpty(institution.CVR))
            {
                builder.AddMarkupContent(9, "<br><span>CVR: </span>");
                builder.AddContent(10, institution.CVR);
            }
            builder.AddMarkupContent(11, "<br>");
            builder.OpenElement(12, "a");
            // The website serves as both the link target and its visible text, and opens in a new
            // tab.
            builder.AddAttribute(13, "href", institution.Website);
            builder.AddAttribute(14, "target", "_blank");
            builder.AddContent(15, institution.Website);
            builder.CloseElement();
            builder.CloseElement();
        };
    }
}
