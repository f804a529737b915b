/*
 * Page component for /faq that records its own address in the shared page history when first
 * initialized.
 */
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Pages;

[Route("/faq")]
public partial class Faq : ComponentBase
{
	/// <summary>
	/// default! only satisfies nullable checks; injection sets the value before initialization.
	/// </summary>
	[Inject]
	public PageHistoryState pageHistoryState { get; set; } = default!;

	[Inject]
	public NavigationManager navigationManager { get; set; } = default!;

	protected override async Task OnInitializedAsync()
	{
		pageHistoryState.AddPageToHistory(navigationManager.Uri);

		await base.OnInitializedAsync();
	}
}
