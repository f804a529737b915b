/*
 * Loads an institution page: the institution named by the route, its reviews with details, a logo
 * and, for a signed-in user, that user's own review of the institution. OnInitializedAsync drives
 * the sequence, calling GetInstitutionIcon for the logo and GetContributorData to turn the
 * signed-in user into a contributor. The fields it fills are read when the page renders, and
 * displaySpinner stays true until loading ends. The create, edit and back actions only navigate to
 * other routes.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Blazored.Toast.Services;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Institution.Brandfetch;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Configuration;
using System.Security.Claims;

namespace veltaren.dk.BlazorUI.Pages
{
    [Route("/institution/reviewspage/{institutionId:int?}")]
    public partial class ReviewsPage
    {
        private readonly PageHistoryState _pageHistoryState;

        [Inject] private IContributorService _contributorService { get; set; }
        [Inject] private IInstitutionService _institutionService { get; set; }
        [Inject] private IReviewService _reviewsService { get; set; }
        [Inject] private IToastService toastService { get; set; }
        [Inject] public PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }
        [Inject] public IHttpClientService _httpServiceClient { get; set; }
        [Inject] private IConfiguration Configuration { get; set; }

        [CascadingParameter] public IModalService Modal { get; set; }
        [CascadingParameter] private Task<AuthenticationState> authenticationStateTask { get; set; }

        const string _oldIconUrl = "/img/logo-company02.png";
        List<ReviewVM> _reviewList = new List<ReviewVM>();

        /// <summary>
        /// Bound from the optional route segment; when the segment is omitted it keeps the int
        /// default of 0.
        /// </summary>
        [Parameter]
        public int institutionId { get; set; }

        private ClaimsPrincipal _user { get; set; }
        private InstitutionVM _institution { get; set; }
        private ContributorVM _contributor { get; set; }
        public string institutionLogoUrl { get; set; }
        private ReviewVM _review { get; set; }
        /// <summary>
        /// Starts true so the spinner shows during the awaits in OnInitializedAsync; both exits of
        /// that method clear it.
        /// </summary>
        private bool displaySpinner = true;

        public ReviewsPage()
        {
        }

        protected override async Task OnInitializedAsync()
        {
            // Records the current URI before any loading, so the history entry exists even if a
            // later call throws.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

            _institution = await _institutionService.GetInstitution(institutionId);
            // Reviews are requested with the Id of the loaded record rather than the raw route
            // value.
            _reviewList = await _reviewsService.GetReviewsWithDetailsByInstitution(_institution.Id);
            institutionLogoUrl = await GetInstitutionIcon(_institution.Name);

            _contributor = await GetContributorData();

            // Null means the user is not authenticated, so there is no personal review to look up.
            if (_contributor == null)
            {
                displaySpinner = false;
                StateHasChanged();
                return;
            }

            // A signed-in user without a contributor record arrives here with an empty
            // ContributorVM, so its Id is 0.
            _review = await _reviewsService.GetReviewOfInstitutionByContributor(_contributor.Id, _institution.Id);
            displaySpinner = false;
            StateHasChanged();
        }

        /// <summary>
        /// Two-step lookup: a name search yields a brand id, and a second call on that id returns
        /// the logo URL string; a failure at either step falls back to the default image.
        /// </summary>
        private async Task<string> GetInstitutionIcon(string institutionName)
        {
            var brandfetch = await _httpServiceClient.BrandSearch(institutionName);

            if (brandfetch.Success)
            {
                string brandId = brandfetch.Data.BrandId;

                var brand = await _httpServiceClient.BrandId(brandId);
                if (brand.Success)
                {
                    return brand.Data;
                }
            }
            return _oldIconUrl;
        }

        private async Task CreateReview(int institutionId)
        {
            // replace: false pushes a new browser history entry, and forceLoad: false keeps the
            // navigation inside the running app.
            navigationManager.NavigateTo($"/reviews/create/{institutionId}", forceLoad: false, replace: false);
        }

        private async Task EditReview( int institutionId)
        {
            navigationManager.NavigateTo($"/reviews/edit/{institutionId}", forceLoad: false, replace: false);
        }

        /// <summary>
        /// Also stores the principal in _user as a side effect. Returns null when not signed in,
        /// the service's contributor when its Id is nonzero, and otherwise a new ContributorVM, so
        /// the caller can tell an anonymous user from a signed-in user with no contributor record.
        /// </summary>
        private async Task<ContributorVM> GetContributorData()
        {
            var authState = await authenticationStateTask;
            _user = authState.User;
            var auth = _user.Identity.IsAuthenticated;

            if (auth == false)
            {
                return null;
            }

            // Reads the first claim typed "email"; if there is none, email is null and is passed
            // on as null.
            string email = _user.Claims.FirstOrDefault(c => c.Type == "email")?.Value;
            var newR = await _contributorService.GetContributorByEmail(email);
            if (newR != null && newR.Id != 0)
            {
                return newR;
            }

            return new ContributorVM();
        }

        private void BackToList()
        {
            navigationManager.NavigateTo($"/", forceLoad: false, replace: false);
        }
    }
}
