/*
 * Shows a dashboard at /userdashboard where an administrator or contributor sees the reviews they
 * have written. On initialization the page records its URL in the page history, resolves the
 * signed-in user to a contributor record through the "email" claim, and then loads that
 * contributor's reviews with details. The hand-written render tree draws a user summary, a review
 * list and a create-review box. The review list has three states: a spinner while `reviews` is
 * null, a prompt when it is empty, and one card per review otherwise. Deleting a review marks it
 * deactivated, sends an update through the review service and reloads the list; reading or
 * creating a review navigates to another page.
 */
namespace veltaren.dk.BlazorUI.Pages;

using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Authorization;
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using System.Globalization;
using Blazored.Toast.Services;


/// <summary>
/// A comma-separated Roles value lets a user in any one of the listed roles open the page.
/// </summary>
[Authorize(Roles = "Administrator, Contributor")]
[Route("/userdashboard")]
public class UserDashboard : ComponentBase
{
    string displayNotAuthoredMsg = "Du har ikke rettigheder til at ændre denne anmeldelse!";
    [Inject]
    private IRatingService ratingService { get; set; }

    [Inject]
    private IReviewService reviewService { get; set; }
    [Inject]
    private IInstitutionService institutionService { get; set; }

    [Inject]
    private IContributorService contributorService { get; set; }
    [Inject]
    ICategoryService categoryService { get; set; }
    [Inject]
    private IToastService toastService { get; set; }
    [Inject]
    public PageHistoryState pageHistoryState { get; set; }
    [Inject]
    public NavigationManager navigationManager { get; set; }
    [CascadingParameter]
    public IModalService Modal { get; set; }

    /// <summary>
    /// This is supplied by an ancestor that cascades the authentication state, and it is awaited in
    /// GetContributorData.
    /// </summary>
    [CascadingParameter]
    private Task<AuthenticationState> authenticationStateTask { get; set; }
    private ClaimsPrincipal _user { get; set; }
    /// <summary>
    /// This is set only when the lookup returns a contributor with a nonzero Id, and otherwise
    /// stays null, which OnInitializedAsync checks before loading reviews.
    /// </summary>
    private ContributorVM _contributor { get; set; }
    private string _userEmail { get; set; }

    public string _modalMessage { get; set; } = string.Empty;

    private string _notFoundContributorMessage { get; set; } = "Logget ind bruger er ikke fundet i vores system. Venligst log ud og log ind igen.";

    /// <summary>
    /// Null means still loading and drives the spinner, an empty list drives the "no reviews yet"
    /// prompt, and anything else renders cards.
    /// </summary>
    private List<ReviewVM>? reviews;

    /// <summary>
    /// Set to true when the signed-in user cannot be matched to a contributor.
    /// </summary>
    public bool _isButtonDisabled { get; set; } = false;
    /// <summary>
    /// Starts as an empty instance so it is never null before the lookup, and is pointed at the
    /// same object as _contributor when the lookup succeeds.
    /// </summary>
    private ContributorVM contributorVM = new ContributorVM();


    /// <summary>
    /// The contributor must be resolved before reviews are fetched, because the review query needs
    /// the contributor Id; an Id of 0 is treated the same as not found.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        pageHistoryState.AddPageToHistory(navigationManager.Uri);

        await GetContributorData();

        if (_contributor != null && _contributor.Id != 0)
        {
            reviews = await reviewService.GetReviewsWithDetailsByContributor(_contributor.Id);
        }
        else
        {
            // An empty list rather than null moves the render out of the spinner state and into
            // the empty-list prompt.
            reviews = new List<ReviewVM>();
        }
    }


    /// <summary>
    /// Fetching and storing contributors local datasource for populating the user review lists.
    /// </summary>
    private async Task GetContributorData()
    {
        var state = await authenticationStateTask;
        _user = state.User;
        // Matches the literal claim type "email"; if the claim is absent, _userEmail is null and
        // is passed as-is to the lookup.
        _userEmail = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
        var contributor = await contributorService.GetContributorByEmail(_userEmail);
        if (contributor != null && contributor.Id != 0)
        {
            _contributor = contributor;
            contributorVM = _contributor;
            StateHasChanged();
        }
        else
        {
            // On failure the user sees a toast asking them to sign out and in again, and the page
            // marks its button as disabled.
            toastService.ShowError(_notFoundContributorMessage ?? "");
            _isButtonDisabled = true;

        }
    }

    /// <summary>
    /// Performs a soft delete by setting Deactivated and sending the whole review as an update. On
    /// success the list is fetched again from the service rather than edited locally. On failure
    /// the flag is reset so the in-memory review matches its state before the click.
    /// </summary>
    private async Task DeleteReview(ReviewVM review, int Id)
    {
        review.Deactivated = true;

        var response = await reviewService.UpdateReview(Id, review);

        if (response.Success)
        {
            toastService.ShowSuccess("Review slettet");
            reviews = await reviewService.GetReviewsWithDetailsByContributor(_contributor.Id);
            StateHasChanged();
        }
        else
        {
            review.Deactivated = false;
            toastService.ShowError(response.Message);
        }
    }

    private async Task CreateReview()
    {
        // forceLoad false keeps client-side routing, and replace false adds a new browser history
        // entry.
        navigationManager.NavigateTo("/reviews/create/", false, false);
    }

    private async Task ReadReview(int Id)
    {
        // A relative URI is resolved against the app's base URI, so Id 7 goes to
        // institution/reviewspagesingle/7.
        navigationManager.NavigateTo($"institution/reviewspagesingle/{Id}", false, false);
    }

    /// <summary>
    /// Each call site uses a fixed sequence number, and numbers inside the review loop repeat on
    /// every iteration, which is what the diffing expects from code emitted per call site.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "main");
        builder.AddAttribute(1, "class", "margin_main_container");

        // User summary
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
        // The Authorized fragment receives the current AuthenticationState and shows the user's
        // name and "email" claim; nothing is rendered there for users who are not authorized.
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
        // These five closes end col-md-6, row, container, wrapper and user_summary, in that order,
        // while main stays open.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "container margin_60_35");
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "row");

        // Review list
        builder.OpenElement(23, "div");
        builder.AddAttribute(24, "class", "col-lg-8");
        if (reviews == null)
        {
            builder.AddMarkupContent(25, "<div class=\"create-review-header\"><div style=\"text-align: center; padding-top:15px;padding-bottom:15px; background-color:#FFF;\"><img src=\"/img/spinners/SpinnerFilledFadingBalls32.svg\" alt=\"vent venligst!\" width=\"32\" height=\"32\"></div></div>");
        }
        else if (reviews.Count != 0)
        {
            foreach (var review in reviews)
            {
                builder.OpenElement(26, "div");
                builder.AddAttribute(27, "class", "review_card");
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "row");

                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "col-md-2 user_info");
                builder.AddMarkupContent(32, "<figure><img src=\"/img/avatar4.jpg\" alt></figure>");
                builder.AddMarkupContent(33, "<h5>Review af:</h5>");
                builder.OpenElement(34, "h5");
                builder.AddContent(35, review.Institution.Name);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(36, "div");
                builder.AddAttribute(37, "class", "col-md-10 review_content");
                builder.OpenElement(38, "div");
                builder.AddAttribute(39, "class", "clearfix add_bottom_15");
                builder.OpenElement(40, "span");
                builder.AddAttribute(41, "class", "rating");
                // The stars reflect the institution's average, not the individual review.
                // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.6 becomes
                // 4. For 3.6 the code draws 4 filled stars, then the empty loop runs from 4 to 4
                // and adds 1 empty star, for 5 in total.
                int rating = (int)Math.Round(review?.Institution?.AverageRating ?? 0);
                if (rating == 0)
                {
                    builder.AddMarkupContent(42, "<i class=\"icon_star red\"></i>");
                }
                for (int filled = 0; filled < rating; filled++)
                {
                    builder.AddMarkupContent(43, "<i class=\"icon_star\"></i>");
                }
                // Starting at least at 1 lets the red star for a zero rating take the first slot.
                // For rating 0 the page shows 1 red star and 4 empty stars.
                for (int empty = Math.Max(rating, 1); empty < 5; empty++)
                {
                    builder.AddMarkupContent(44, "<i class=\"icon_star empty\"></i>");
                }
                builder.OpenElement(45, "em");
                // Formatting uses the current culture, so 3.6 may show as "3.60" or "3,60".
                builder.AddContent(46, (review?.Institution?.AverageRating ?? 0).ToString("0.00"));
                builder.AddContent(47, "/5.00");
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(48, "em");
                builder.AddContent(49, "Publiseret: ");
                // A null DatePosted yields null content, so only the "Publiseret: " label appears.
                builder.AddContent(50, review?.DatePosted?.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("da-DK")));
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(51, "h4");
                builder.AddContent(52, review.Title);
                builder.CloseElement();

                builder.OpenElement(53, "span");
                builder.AddAttribute(54, "style", "font-size:smaller");
                builder.AddContent(55, "Afholdt: ");
                builder.AddContent(56, review?.YearForJobInterview);
                builder.CloseElement();

                builder.OpenElement(57, "p");
                // Commentary longer than 120 characters is cut to its first 120 characters plus
                // "...". A text of exactly 120 characters is kept whole, and a null comment fails
                // the comparison and goes to the else branch.
                if (review?.Comment?.ReviewCommentary?.Length > 120)
                {
                    builder.AddContent(58, SafeHtml.Markup(review?.Comment?.ReviewCommentary?.Substring(0, 120) + "..."));
                }
                else
                {
                    builder.AddContent(59, SafeHtml.Markup(review?.Comment?.ReviewCommentary));
                }
                builder.CloseElement();

                builder.OpenElement(60, "div");
                builder.AddAttribute(61, "class", "d-flex");
                builder.AddAttribute(62, "style", "margin-bottom: 20px;");

                builder.OpenElement(63, "div");
                builder.AddAttribute(64, "class", "delete-review");
                builder.OpenElement(65, "ul");
                builder.OpenElement(66, "li");
                builder.OpenElement(67, "button");
                builder.AddAttribute(68, "class", "btn_delete");
                // The foreach variable is fresh on each iteration, so each card's button captures
                // and deletes its own review.
                builder.AddAttribute(69, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteReview(review, review.Id)));
                builder.AddMarkupContent(70, "<i class=\"icon-trash\"></i>Slet anmeldelse");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(71, "div");
                builder.AddAttribute(72, "class", "read-review");
                builder.AddAttribute(73, "style", "margin-left:5px;");
                builder.OpenElement(74, "ul");
                builder.OpenElement(75, "li");
                builder.OpenElement(76, "button");
                builder.AddAttribute(77, "class", "btn_read");
                builder.AddAttribute(78, "style", "background-color: #3578fa;");
                builder.AddAttribute(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ReadReview(review.Id)));
                builder.AddMarkupContent(80, "<i class=\"icon-file\"></i>Læs anmeldelse");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                // These closes end the d-flex row, review_content, the inner row and review_card,
                // in that order.
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else
        {
            // The link in this prompt points to the same create route that CreateReview navigates
            // to.
            builder.AddMarkupContent(81, "<div class=\"create-review-header\"><h3>Du har ikke skrevet nogen anmeldelser endnu</h3>\r\n<p>Start med at skrive en anmeldelse af en IT jobsamtale, som du har deltaget i.</p>\r\n<ul><li><a href=\"/reviews/create\" class=\"btn_top\">Lav en anmeldelse</a></li></ul></div>");
        }
        builder.CloseElement();

        // Create review box
        builder.OpenElement(82, "div");
        builder.AddAttribute(83, "class", "col-lg-4");
        builder.OpenElement(84, "div");
        builder.AddAttribute(85, "class", "box_general general_info");
        builder.AddAttribute(86, "style", "padding-bottom:20px;");
        builder.AddMarkupContent(87, "<div><h3>Lav en anmeldelse<i class=\"pe-7s-help1\"></i></h3>\r\n<p>\r\n    Lav en anmeldelse af en IT jobsamtale, som du har deltaget i.\r\n</p></div>");
        builder.OpenElement(88, "div");
        builder.OpenElement(89, "button");
        builder.AddAttribute(90, "class", "btn btn-primary");
        // A plain Func<Task> is accepted as the click handler; the framework wraps it as an event
        // callback and re-renders after the task completes.
        builder.AddAttribute(91, "onclick", (Func<Task>)(() => CreateReview()));
        builder.AddMarkupContent(92, "<i class=\"icon-file\"></i>Lav anmeldelse");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // These closes end the outer row, the margin_60_35 container and main.
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
