/*
 * Renders the admin landing page, a single heading inside AdminLayout, and records the current URI
 * in the injected PageHistoryState when the page first initializes.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Layout;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components.Authorization;

namespace veltaren.dk.BlazorUI.Pages.Admin
{
    /// <summary>
    /// Roles is comma-separated, so a user in either role passes.
    /// </summary>
    [Authorize(Roles = "Administrator,Contributor")]
    [Route("/admin")]
    [Layout(typeof(AdminLayout))]
    public class Index : ComponentBase
    {

        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        public PageHistoryState pageHistoryState { get; set; }


        protected override async Task OnInitializedAsync()
        {

            // OnInitializedAsync runs once per component instance, so re-renders of this page add
            // no further history entries.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1 b-05i9d9yg1h>Admin Section</h1>");
        }
      
    }
}
