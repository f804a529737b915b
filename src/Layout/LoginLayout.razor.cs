using Microsoft.AspNetCore.Components.Authorization;

namespace veltaren.dk.BlazorUI.Layout;

public partial class LoginLayout
{
}
