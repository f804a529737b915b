/*
 * Page component for /confirminstitution whose only logic adds the page's address to the shared
 * page history when it first initializes.
 */
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Pages;

[Route("/confirminstitution")]
public partial class ConfirmInstitution : ComponentBase
{
    [Inject]
    public PageHistoryState pageHistoryState { get; set; } = default!;

    [Inject]
    public NavigationManager navigationManager { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        // Uri is the full absolute address, including any query string.
        pageHistoryState.AddPageToHistory(navigationManager.Uri);

        await base.OnInitializedAsync();
    }
}
