/*
 * Page component for /confirmupdate that passes its current address to the shared page history
 * once, when the component initializes.
 */
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Pages;

[Route("/confirmupdate")]
public partial class ConfirmUpdate : ComponentBase
{
    [Inject]
    public PageHistoryState pageHistoryState { get; set; } = default!;

    [Inject]
    public NavigationManager navigationManager { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        // Injected properties are already set by the time this runs.
        pageHistoryState.AddPageToHistory(navigationManager.Uri);

        await base.OnInitializedAsync();
    }
}
