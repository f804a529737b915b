/*
 * Declares nothing but an injected NavigationManager for this component.
 */
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Components.Headers.Singles;

public partial class WriteAReview : ComponentBase
{
    [Inject]
    private NavigationManager NavigationManager { get; set; } = null!;
}
