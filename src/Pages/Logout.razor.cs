/*
 * Handles /logout by recording the visit, awaiting the authentication service's logout and then
 * navigating to the root. The heading it renders is only visible until that navigation takes
 * effect.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages
{
    [Route("/logout")]
    public class Logout : ComponentBase
    {
        [Inject] NavigationManager navManager { get; set; }
        [Inject] private IAuthenticationService authService { get; set; }
        [Inject] public Shared.PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }

        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            await authService.Logout();
            // Runs only after Logout completes; if Logout throws, no redirect happens and the
            // heading stays on screen.
            navManager.NavigateTo("/", false, false);
        }

        /// <summary>
        /// Any render that happens while the logout is still awaited shows only this heading.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Logout</h3>");
        }
    }
}
