/*
 * Renders a fixed placeholder page for contributors and, once per component instance, adds the
 * current URI to the injected PageHistoryState.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages.Contributors
{
    /// <summary>
    /// A user in either listed role is allowed in.
    /// </summary>
    [Authorize(Roles = "Administrator, Contributor")]
    [Route("/contributors/")]

    public class Index :ComponentBase
    {
        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        private PageHistoryState pageHistoryState { get; set; }

        protected override void OnInitialized()
        {
        }
        /// <summary>
        /// Blazor calls the synchronous OnInitialized first, then this method; only this one
        /// records history.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {

            pageHistoryState.AddPageToHistory(navigationManager.Uri);

        }

        /// <summary>
        /// Three static markup blocks with fixed sequence numbers 0 to 2, so there is no dynamic
        /// content to diff.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Index</h3>\r\n\r\n");
            builder.AddMarkupContent(1, "<b>Contributors</b>\r\n");
            builder.AddMarkupContent(2, "<p>Empty page</p>");
        }
    }
}
