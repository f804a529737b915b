/*
 * Backs the /pricing page, recording the page's current URI in the injected page history service
 * when the component initializes.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Pages
{
    [Route("/pricing")]
    public partial class Pricing
    {
        [Inject]
        public Shared.PageHistoryState pageHistoryState { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Runs at initialization, not on every re-render.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }
    }
}
