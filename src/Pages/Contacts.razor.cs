/*
 * Page component for /contacts that adds its current absolute address to the shared page history
 * on first initialization.
 */
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Pages;

[Route("/contacts")]
public partial class Contacts : ComponentBase
{
    [Inject]
    public PageHistoryState pageHistoryState { get; set; } = default!;

    [Inject]
    public NavigationManager navigationManager { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        // Runs once per component instance, not on each re-render.
        pageHistoryState.AddPageToHistory(navigationManager.Uri);

        await base.OnInitializedAsync();
    }
}
