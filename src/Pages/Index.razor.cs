/*
 * Renders the root route as a main element containing a page title followed by three child
 * components in a fixed order. Initialization first records the visit, then asks the
 * authentication state provider for the current state. The provider is cast to
 * ApiAuthenticationStateProvider, so that concrete type must be the one registered for
 * AuthenticationStateProvider.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Shared;
using System.Security.Claims;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Pages
{
    [Route("/")]
    public class Index : ComponentBase
    {
        [Inject]
        private AuthenticationStateProvider authenticationStateProvider { get; set; }
        [Inject]
        private IAuthenticationService authenticationService { get; set; }
        [Inject] private Shared.PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }

        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            // An explicit reference cast: if another provider type is registered, this throws
            // InvalidCastException and initialization fails.
            var authService = (ApiAuthenticationStateProvider)authenticationStateProvider;
            // The returned state is not stored or used here.
            await authService.GetAuthenticationStateAsync();
        }

        protected void GoToLogin()
        {
            // The relative path resolves against the base URI; forceLoad false keeps the
            // navigation inside the app, and replace false adds a new browser history entry.
            navigationManager.NavigateTo("login/", false, false);
        }

        protected void GoToRegister()
        {
            navigationManager.NavigateTo("register/", false, false);
        }

        protected async void Logout()
        {
            await authenticationService.Logout();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");

            builder.OpenComponent<PageTitle>(1);
            // The title text is supplied as the component's child content; sequence 3 belongs to
            // that fragment's own builder, not to this one.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(title => title.AddContent(3, "VeltaRen")));
            builder.CloseComponent();

            // Literal sequences 4, 5 and 6 let the diff match each child component to the same one
            // on the next render.
            builder.OpenComponent<HeroSingle>(4);
            builder.CloseComponent();

            builder.OpenComponent<LatestReviews>(5);
            builder.CloseComponent();

            builder.OpenComponent<CallSection>(6);
            builder.CloseComponent();

            builder.CloseElement();
        }
    }
}
