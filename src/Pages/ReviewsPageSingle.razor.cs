/*
 * Shows one review on its own page, with a header and a details box for the review's institution
 * and, in the sidebar, a prompt to create or edit a review. OnInitializedAsync loads the review
 * first, then the institution and all of its reviews through the review's InstitutionId, and then
 * the signed-in contributor. It clears displaySpinner once everything is loaded. BuildRenderTree
 * writes the markup by hand through RenderTreeBuilder and hands each section to a Render* helper.
 * Each helper looks at the loaded fields and picks content, a loading placeholder or a "not given"
 * message. Every element gets the CssScope attribute so that isolated styles apply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using System.Security.Claims;
using Microsoft.Extensions.Configuration;
using Blazored.Toast.Services;
using Blazored.Modal;
using Blazored.Modal.Services;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Pages
{

    /// <summary>
    /// reviewId is optional in the route, so a URL without it leaves reviewId at 0, and
    /// GetReview(0) is still requested.
    /// </summary>
    [Route("/institution/reviewspagesingle/{reviewId:int?}")]
    public class ReviewsPageSingle : ComponentBase
    {
        /// <summary>
        /// This attribute name is added with no value to every element the builder opens. The same
        /// literal is repeated inside the raw markup strings below, and the two must match for the
        /// scoped styles to reach both kinds of element.
        /// </summary>
        private const string CssScope = "b-7sm3bcudeh";

        readonly PageHistoryState _pageHistoryState;
        /// <summary>
        /// Starts empty rather than null, so the header can read Count before loading ends or after
        /// a failed load. Only its Count is rendered.
        /// </summary>
        List<ReviewVM> _reviewList = new List<ReviewVM>();

        /// <summary>
        /// True from construction until OnInitializedAsync finishes. The render helpers use it to
        /// tell "still loading" apart from "loaded but missing" when a field is null or has Id 0.
        /// </summary>
        bool displaySpinner = true;

        [Inject] IContributorService _contributorService { get; set; }
        [Inject] IInstitutionService _institutionService { get; set; }
        [Inject] IReviewService _reviewsService { get; set; }
        [Inject] private IToastService toastService { get; set; }
        [Inject] public PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }
        [Inject] private IConfiguration Configuration { get; set; }
        [CascadingParameter] public IModalService Modal { get; set; }
        [CascadingParameter] private Task<AuthenticationState> authenticationStateTask { get; set; }
        [Parameter] public int reviewId { get; set; }

        private ClaimsPrincipal _user { get; set; }

        private InstitutionVM? _institution { get; set; }
        private ContributorVM? _contributor { get; set; }
        private ReviewVM? _review { get; set; }
        /// <summary>
        /// Blazor renders once at the first incomplete await here, while displaySpinner is still
        /// true, so the loading placeholders appear before any data arrives.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Add current page to history
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

            // An ApiException leaves _review null. The institution block below is then skipped and
            // the page later shows its "no review" messages. Other exception types are not caught
            // here.
            try
            {
                _review = await _reviewsService.GetReview(reviewId);
            }
            catch (ApiException)
            {
                // No review with this id: the page says so
            }
            // The institution and its review list depend on the review's InstitutionId, so they
            // can only be fetched after the review. A review with a null InstitutionId leaves both
            // at their initial values.
            if (_review?.InstitutionId != null)
            {
                _institution = await _institutionService.GetInstitution(_review.InstitutionId.Value);
                _reviewList = await _reviewsService.GetReviewsWithDetailsByInstitution(_review.InstitutionId.Value);
            }
            // This runs even when no review was found, so the sidebar can still tell whether the
            // visitor is signed in.
            _contributor = await GetContributorData();
            displaySpinner = false;
            // Requests a render that uses the loaded fields with displaySpinner now false, which
            // switches the placeholders to content or to "not given" messages.
            StateHasChanged();
        }
        /// <summary>
        /// Also stores the principal in _user as a side effect. The result is null only for an
        /// unauthenticated user. A signed-in user with no matching contributor (null or Id 0) gets
        /// a fresh ContributorVM instead, so the result stays non-null for anyone signed in.
        /// </summary>
        private async Task<ContributorVM> GetContributorData()
        {
            var authState = await authenticationStateTask;
            _user = authState.User;

            if (!_user.Identity.IsAuthenticated)
            {
                return null;
            }
            else
            {
                // Reads the first claim whose type is exactly "email". If no such claim exists,
                // the email is null and is still passed to the service.
                var email = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
                var contributor = await _contributorService.GetContributorByEmail(email);
                if (contributor is not null && contributor.Id != 0)
                {
                    return contributor;
                }
            }

            return new ContributorVM();
        }
        async Task CreateReview(int institutionId)
        {
            navigationManager.NavigateTo($"/reviews/create/{institutionId}");
        }
        async Task EditReview(int institutionId)
        {
            // Builds the edit route from the loaded review's Id, not from the institutionId
            // argument. It runs from the Rediger button, which only renders when _review is set.
            navigationManager.NavigateTo($"/reviews/edit/{_review.Id}");
        }
        void BackToList()
        {
            navigationManager.NavigateTo("/");
        }

        /// <summary>
        /// Sequence numbers are fixed literals for each call site so the renderer can diff frames
        /// between renders. Helpers take a base number and use consecutive offsets, which is why
        /// callers leave gaps, for example 2, 5, 8 for each OpenScopedDiv. New elements need
        /// numbers outside the ranges already in use.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddAttribute(1, CssScope);

            // The summary banner nests five divs inside main. Only col-lg-8 is closed right after
            // the header, because the col-lg-4 sibling must sit inside the same row.
            OpenScopedDiv(builder, 2, "reviews_summary");
            OpenScopedDiv(builder, 5, "wrapper");
            OpenScopedDiv(builder, 8, "container");
            OpenScopedDiv(builder, 11, "row");
            OpenScopedDiv(builder, 14, "col-lg-8");
            RenderInstitutionHeader(builder);
            builder.CloseElement();
            builder.AddMarkupContent(41, " <div class=\"col-lg-4 review_detail\" b-7sm3bcudeh></div>");
            // These four closes end row, container, wrapper and reviews_summary. The outer main
            // element stays open until the end of the method.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(42, " ");

            // The body opens four more divs. Only review_card and col-lg-8 close after the card,
            // leaving row and the container open for the col-lg-4 sidebar.
            OpenScopedDiv(builder, 43, "container margin_60_35");
            OpenScopedDiv(builder, 46, "row");
            OpenScopedDiv(builder, 49, "col-lg-8");
            OpenScopedDiv(builder, 52, "review_card");
            RenderReviewCard(builder);
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(120, " ");

            // The sidebar's first box holds the institution details. Its three closes below end
            // box_general, col-lg-12 and the inner row, while col-lg-4 stays open for the second
            // row.
            OpenScopedDiv(builder, 121, "col-lg-4");
            OpenScopedDiv(builder, 124, "row");
            OpenScopedDiv(builder, 127, "col-lg-12");
            builder.OpenElement(130, "div");
            builder.AddAttribute(131, "class", "box_general");
            builder.AddAttribute(132, "style", "padding-bottom:5px;");
            builder.AddAttribute(133, CssScope);
            RenderInstitutionDetails(builder);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(163, " ");

            OpenScopedDiv(builder, 164, "row");
            OpenScopedDiv(builder, 167, "col-lg-12");
            builder.OpenElement(170, "div");
            builder.AddAttribute(171, "class", "box_general");
            builder.AddAttribute(172, "style", "padding-bottom:20px;");
            builder.AddAttribute(173, CssScope);

            // AuthorizeView chooses between the two fragments based on the cascaded authentication
            // state. Each fragment receives that state as context and forwards it to its helper.
            builder.OpenComponent<AuthorizeView>(174);
            builder.AddAttribute(175, "Authorized",
                (RenderFragment<AuthenticationState>)(context => fragmentBuilder => RenderAuthorizedActions(fragmentBuilder, context)));
            builder.AddAttribute(216, "NotAuthorized",
                (RenderFragment<AuthenticationState>)(context => fragmentBuilder => RenderAnonymousActions(fragmentBuilder, context)));
            builder.CloseComponent();

            // The seven closes end, in order: box_general, col-lg-12, row, col-lg-4, the body row,
            // the margin container and main.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Takes three sequence numbers: sequence, sequence + 1 and sequence + 2. Callers therefore
        /// step by three, and the caller is responsible for the matching CloseElement.
        /// </summary>
        private static void OpenScopedDiv(RenderTreeBuilder builder, int sequence, string cssClass)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "class", cssClass);
            builder.AddAttribute(sequence + 2, CssScope);
        }

        /// <summary>
        /// Always reserves sequence to sequence + 2. For 0 it draws one red star plus four empty
        /// ones, for 3 it draws three filled and two empty, and for 5 it draws five filled and none
        /// empty. A value above 5 draws that many filled stars and no empty ones.
        /// </summary>
        private static void AddStars(RenderTreeBuilder builder, int sequence, int stars)
        {
            if (stars == 0)
            {
                builder.AddMarkupContent(sequence, "<i class=\"icon_star red\" b-7sm3bcudeh></i>");
            }
            for (var i = 0; i < stars; i++)
            {
                builder.AddMarkupContent(sequence + 1, "<i class=\"icon_star\" b-7sm3bcudeh></i>");
            }
            // Starting at max(stars, 1) counts the red star in the zero case as the first slot, so
            // a row stays at five icons for any value from 0 to 5.
            for (var i = Math.Max(stars, 1); i < 5; i++)
            {
                builder.AddMarkupContent(sequence + 2, "<i class=\"icon_star empty\" b-7sm3bcudeh></i>");
            }
        }

        /// <summary>
        /// Takes four sequence numbers (sequence to sequence + 3) and closes its own anchor
        /// element.
        /// </summary>
        private void AddShareLink(RenderTreeBuilder builder, int sequence, string shareUrl, string iconClass)
        {
            builder.OpenElement(sequence, "a");
            // The shared address is the configured WebsiteUrl appended to the service prefix, not
            // the address of this review page. A missing key yields only the prefix.
            builder.AddAttribute(sequence + 1, "href", shareUrl + Configuration["WebsiteUrl"]);
            builder.AddAttribute(sequence + 2, CssScope);
            builder.AddMarkupContent(sequence + 3, $"<i class=\"{iconClass}\" b-7sm3bcudeh></i>");
            builder.CloseElement();
        }

        /// <summary>
        /// Uses sequence numbers 17 to 40, between the col-lg-8 div at 14 to 16 and the col-lg-4
        /// markup at 41.
        /// </summary>
        private void RenderInstitutionHeader(RenderTreeBuilder builder)
        {
            if (_institution != null && _institution.Id != 0)
            {
                builder.AddMarkupContent(17, "<figure b-7sm3bcudeh><img src=\"/img/logo-company02.png\" alt b-7sm3bcudeh></figure> ");

                builder.OpenElement(18, "small");
                builder.AddAttribute(19, CssScope);
                if (!string.IsNullOrEmpty(_institution.CVR))
                {
                    builder.AddContent(20, "Cvr.: " + _institution.CVR);
                }
                builder.CloseElement();
                builder.AddMarkupContent(21, " ");

                builder.OpenElement(22, "h1");
                builder.AddAttribute(23, CssScope);
                builder.AddContent(24, _institution.Name);
                builder.CloseElement();
                builder.AddMarkupContent(25, " ");

                builder.OpenElement(26, "span");
                builder.AddAttribute(27, "class", "rating");
                builder.AddAttribute(28, CssScope);
                // Math.Round with its default midpoint rule rounds halves to even, so an average
                // of 2.5 shows two stars and 3.5 shows four. A null average counts as 0 and shows
                // the single red star.
                var averageRating = (int)Math.Round(_institution.AverageRating.GetValueOrDefault());
                AddStars(builder, 29, averageRating);
                builder.OpenElement(32, "em");
                builder.AddAttribute(33, CssScope);
                builder.AddContent(34, _institution.AverageRating.GetValueOrDefault().ToString("0.00"));
                builder.AddMarkupContent(35, " - baseret på ");
                builder.AddContent(36, _reviewList.Count);
                builder.AddContent(37, " anmeldels");
                // Only a count above 1 gets the plural ending, so both 0 and 1 render the singular
                // form.
                builder.AddContent(38, _reviewList.Count > 1 ? "er" : "e");
                builder.CloseElement();
                builder.CloseElement();
            }
            else if (displaySpinner)
            {
                // This placeholder shows only while loading is still in progress. After loading, a
                // missing institution falls through to the message below.
                builder.AddMarkupContent(39, "<div class=\"col-sm-12\" b-7sm3bcudeh><div style=\"text-align: left;\" b-7sm3bcudeh><p style=\"color:white;\" b-7sm3bcudeh><b b-7sm3bcudeh>Loading...</b></p></div></div>");
            }
            else
            {
                builder.AddMarkupContent(40, "<div b-7sm3bcudeh>Der er ikke angivet en institution</div>");
            }
        }

        /// <summary>
        /// Uses sequence numbers 55 to 119, inside the review_card div opened at 52 to 54.
        /// </summary>
        private void RenderReviewCard(RenderTreeBuilder builder)
        {
            if (_review != null && _review.Id != 0)
            {
                OpenScopedDiv(builder, 55, "row");

                OpenScopedDiv(builder, 58, "col-md-2 user_info");
                builder.AddMarkupContent(61, "<figure b-7sm3bcudeh><img src=\"/img/avatar1.jpg\" alt b-7sm3bcudeh></figure> ");
                builder.OpenElement(62, "h5");
                builder.AddAttribute(63, CssScope);
                builder.AddContent(64, _review.Contributor.Username);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(65, " ");

                OpenScopedDiv(builder, 66, "col-md-10 review_content");
                OpenScopedDiv(builder, 69, "clearfix add_bottom_15");
                builder.OpenElement(72, "span");
                builder.AddAttribute(73, "class", "rating");
                builder.AddAttribute(74, CssScope);
                // A review without a Rating, or without a Grade, is drawn as 0, which shows the
                // red-star pattern from AddStars.
                AddStars(builder, 75, _review.Rating?.Grade ?? 0);
                builder.CloseElement();
                builder.AddMarkupContent(78, " ");
                builder.OpenElement(79, "em");
                builder.AddAttribute(80, "class", "published");
                builder.AddAttribute(81, CssScope);
                builder.AddMarkupContent(82, " Publiseret: ");
                // The date is formatted as yyyy-MM-dd with the Danish culture. A null DatePosted
                // gives null text, which adds no date.
                builder.AddContent(83, _review.DatePosted?.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("da-DK")));
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(84, " ");

                builder.OpenElement(85, "h4");
                builder.AddAttribute(86, CssScope);
                builder.AddContent(87, _review.Title);
                builder.CloseElement();
                builder.AddMarkupContent(88, " ");

                builder.OpenElement(89, "span");
                builder.AddAttribute(90, "style", "font-size:smaller");
                builder.AddAttribute(91, CssScope);
                builder.AddMarkupContent(92, " Afholdt: ");
                builder.AddContent(93, _review.YearForJobInterview);
                builder.CloseElement();
                builder.AddMarkupContent(94, " ");

                builder.OpenElement(95, "p");
                builder.AddAttribute(96, CssScope);
                builder.AddContent(97, SafeHtml.Markup(_review.Comment.ReviewCommentary));
                builder.CloseElement();
                builder.AddMarkupContent(98, " ");

                builder.OpenElement(99, "ul");
                builder.AddAttribute(100, CssScope);
                builder.OpenElement(101, "li");
                builder.AddAttribute(102, CssScope);
                builder.AddMarkupContent(103, "<span b-7sm3bcudeh>Del</span> ");
                // Each share link takes five numbers: four for AddShareLink and one for the space
                // after it. That gives 104 to 107, 109 to 112 and 114 to 117, ending before the
                // placeholders at 118.
                AddShareLink(builder, 104, "https://www.facebook.com/sharer/sharer.php?u=", "ti-facebook");
                builder.AddMarkupContent(108, " ");
                AddShareLink(builder, 109, "http://www.twitter.com/share?url=", "ti-twitter-alt");
                builder.AddMarkupContent(113, " ");
                AddShareLink(builder, 114, "https://plus.google.com/share?url=", "ti-google");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }
            else if (displaySpinner)
            {
                // The spinner image appears only before loading finishes. Afterwards, a missing or
                // zero-Id review shows the text below.
                builder.AddMarkupContent(118, "<div class=\"col-sm-12\" b-7sm3bcudeh><div style=\"text-align: center; padding-bottom:25px;\" b-7sm3bcudeh><img src=\"/img/spinners/SpinnerFilledFadingBalls32.svg\" alt=\"vent venligst!\" width=\"32\" height=\"32\" b-7sm3bcudeh></div></div>");
            }
            else
            {
                builder.AddMarkupContent(119, "<div b-7sm3bcudeh>Der er ikke angivet en anmeldelse</div>");
            }
        }

        /// <summary>
        /// Emits nothing at all for a missing or zero-Id institution. The surrounding box is still
        /// rendered empty, because BuildRenderTree opens it unconditionally.
        /// </summary>
        private void RenderInstitutionDetails(RenderTreeBuilder builder)
        {
            if (_institution == null || _institution.Id == 0)
            {
                return;
            }

            builder.OpenElement(134, "h3");
            builder.AddAttribute(135, CssScope);
            builder.AddContent(136, _institution.Name);
            builder.CloseElement();
            builder.AddMarkupContent(137, " ");

            builder.OpenElement(138, "small");
            builder.AddAttribute(139, CssScope);
            if (!string.IsNullOrEmpty(_institution.CVR))
            {
                builder.AddContent(140, "Cvr.: " + _institution.CVR);
            }
            builder.CloseElement();
            builder.AddMarkupContent(141, " ");

            builder.OpenElement(142, "p");
            builder.AddAttribute(143, CssScope);
            builder.AddContent(144, _institution.Description);
            builder.CloseElement();
            builder.AddMarkupContent(145, " ");

            builder.OpenElement(146, "p");
            builder.AddAttribute(147, CssScope);
            builder.AddMarkupContent(148, "<strong b-7sm3bcudeh>Adresse</strong><br b-7sm3bcudeh>");
            builder.AddContent(149, _institution.Address);
            builder.AddMarkupContent(150, "<br b-7sm3bcudeh>");
            // A postal code of 0 is treated as not set, so only the city follows the address line.
            if (_institution.PostalCode != 0)
            {
                builder.AddContent(151, _institution.PostalCode);
                builder.AddContent(152, " ");
                builder.AddMarkupContent(153, "<span b-7sm3bcudeh>,</span>");
            }
            builder.AddContent(154, _institution.City);
            builder.CloseElement();
            builder.AddMarkupContent(155, " ");

            builder.OpenElement(156, "p");
            builder.AddAttribute(157, CssScope);
            builder.AddMarkupContent(158, "<strong b-7sm3bcudeh>Website</strong><br b-7sm3bcudeh>");
            builder.OpenElement(159, "a");
            builder.AddAttribute(160, "href", _institution.Website);
            builder.AddAttribute(161, CssScope);
            builder.AddContent(162, _institution.Website);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Sequence numbers 176 to 215 belong to the Authorized fragment. RenderCreateInvitation
        /// fills 194 to 214 from its base of 194.
        /// </summary>
        private void RenderAuthorizedActions(RenderTreeBuilder builder, AuthenticationState context)
        {
            // A second check inside the Authorized fragment. An unauthenticated principal here
            // gets a "???" span instead of any action.
            if (!(context.User?.Identity?.IsAuthenticated ?? false))
            {
                builder.AddMarkupContent(215, "<span b-7sm3bcudeh>???</span>");
                return;
            }

            // The edit prompt appears only when the loaded review's ContributorId equals the
            // signed-in contributor's Id. In that case the method returns before the create
            // invitation.
            if (_review != null && _review.Id != 0 && _review.ContributorId == _contributor?.Id)
            {
                builder.OpenElement(176, "div");
                builder.AddAttribute(177, CssScope);
                builder.OpenElement(178, "span");
                builder.AddAttribute(179, "class", "review-already-created");
                builder.AddAttribute(180, CssScope);
                builder.OpenElement(181, "p");
                builder.AddAttribute(182, CssScope);
                builder.AddMarkupContent(183, "Du har allerede lavet en anmeldelse af denne institution. Ønsker du at redigere din anmeldelse af ");
                builder.OpenElement(184, "b");
                builder.AddAttribute(185, CssScope);
                builder.AddContent(186, _institution.Name);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(187, "div");
                builder.AddAttribute(188, CssScope);
                builder.OpenElement(189, "button");
                builder.AddAttribute(190, "class", "btn btn-primary");
                // The lambda reads _institution and _review when the button is clicked, not when
                // it is rendered.
                builder.AddAttribute(191, "onclick", (Func<Task>)(() => EditReview(_institution.Id)));
                builder.AddAttribute(192, CssScope);
                builder.AddMarkupContent(193, "<i class=\"icon-file\" b-7sm3bcudeh></i>Rediger ");
                builder.CloseElement();
                builder.CloseElement();
                return;
            }

            // A signed-in user who does not own this review is invited to create one, but only
            // when an institution was loaded.
            if (_institution != null)
            {
                RenderCreateInvitation(builder, 194);
            }
        }

        private void RenderAnonymousActions(RenderTreeBuilder builder, AuthenticationState context)
        {
            // Comparing with == false means a null User or Identity does not count as anonymous,
            // so no invitation renders in that case.
            var isAnonymous = context.User?.Identity?.IsAuthenticated == false;
            if (isAnonymous && _institution != null)
            {
                RenderCreateInvitation(builder, 217);
            }
        }

        /// <summary>
        /// Takes 21 sequence numbers, from sequence to sequence + 20, which is why the two callers
        /// use 194 and 217. It dereferences _institution, so callers check it for null first.
        /// </summary>
        private void RenderCreateInvitation(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, "style", "padding-bottom:10px;");
            builder.AddAttribute(sequence + 2, CssScope);

            builder.OpenElement(sequence + 3, "div");
            builder.AddAttribute(sequence + 4, CssScope);
            builder.OpenElement(sequence + 5, "p");
            builder.AddAttribute(sequence + 6, CssScope);
            builder.AddMarkupContent(sequence + 7, "Har du søgt en IT-stilling hos ");
            builder.OpenElement(sequence + 8, "b");
            builder.AddAttribute(sequence + 9, CssScope);
            builder.AddContent(sequence + 10, _institution.Name);
            builder.CloseElement();
            builder.AddMarkupContent(sequence + 11, "? Så har du nu mulighed for at ");
            builder.AddMarkupContent(sequence + 12, "<strong b-7sm3bcudeh>anmelde den erfaring</strong>, du har gjort dig. ");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(sequence + 13, " ");

            builder.OpenElement(sequence + 14, "div");
            builder.AddAttribute(sequence + 15, CssScope);
            builder.OpenElement(sequence + 16, "button");
            builder.AddAttribute(sequence + 17, "class", "btn btn-primary");
            // The click goes to the create route for this institution's Id.
            builder.AddAttribute(sequence + 18, "onclick", (Func<Task>)(() => CreateReview(_institution.Id)));
            builder.AddAttribute(sequence + 19, CssScope);
            builder.AddMarkupContent(sequence + 20, "<i class=\"icon-file\" b-7sm3bcudeh></i>Lav anmeldelse ");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
