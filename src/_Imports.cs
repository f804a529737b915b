using System.Net.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using Microsoft.JSInterop;
using veltaren.dk.BlazorUI;
using veltaren.dk.BlazorUI.Shared;
using Blazored.Modal;
using static Microsoft.AspNetCore.Components.Web.RenderMode;

namespace veltaren.dk.BlazorUI
{
    /// <summary>
    /// Holds the namespace imports shared by all components; it renders nothing.
    /// </summary>
    public class _Imports : ComponentBase
    {
    }
}
