using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Components.Headers.Singles;

public partial class HeaderCreateFreeAccount : ComponentBase
{
}
