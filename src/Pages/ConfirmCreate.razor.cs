/*
 * Renders the /confirmcreate route as one constant HTML string holding a check-mark icon, a
 * confirmation message and three link boxes. Initialization only passes the current absolute URI
 * to the injected PageHistoryState.
 */
using Blazored.Modal;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// Fixed path with no parameters.
    /// </summary>
    [Route("/confirmcreate")]
    public class ConfirmCreate : ComponentBase
    {
        /// <summary>
        /// Inserted as raw, unencoded HTML; the SVG's inline dash styles shape the circle and check
        /// path, and the three boxes link to #0, so none of them navigates anywhere.
        /// </summary>
        private const string PageMarkup = "<main class=\"margin_main_container\"><div class=\"container margin_60\"><div class=\"row justify-content-center\"><div class=\"col-md-5\"><div id=\"confirm\"><div class=\"icon icon--order-success svg add_bottom_15\"><svg xmlns=\"http://www.w3.org/2000/svg\" width=\"72\" height=\"72\"><g fill=\"none\" stroke=\"#8EC343\" stroke-width=\"2\"><circle cx=\"36\" cy=\"36\" r=\"35\" style=\"stroke-dasharray:240px, 240px; stroke-dashoffset: 480px;\"></circle>\r\n\t\t\t\t\t\t\t\t<path d=\"M17.417,37.778l9.93,9.909l25.444-25.393\" style=\"stroke-dasharray:50px, 50px; stroke-dashoffset: 0px;\"></path></g></svg></div>\r\n\t\t\t\t\t<h2>Din anmeldelse er sendt!</h2>\r\n\t\t\t\t\t<p>Din anmeldelse vil blive vurderet og såfremt den overholder retningslinjerne, så vil den blive offentliggjort.</p></div></div></div></div>\r\n\t\r\n\r\n\t<div class=\"bg_color_1\"><div class=\"container margin_60_35\"><div class=\"row\"><div class=\"col-lg-4\"><a href=\"#0\" class=\"boxed_list\"><i class=\"pe-7s-help2\"></i>\r\n\t\t\t\t\t\t<h4>Need Help?</h4>\r\n\t\t\t\t\t\t<p>Cum appareat maiestatis interpretaris et, et sit epicurei tractatos constituam ad mel.</p></a></div>\r\n\t\t\t\t<div class=\"col-lg-4\"><a href=\"#0\" class=\"boxed_list\"><i class=\"pe-7s-flag\"></i>\r\n\t\t\t\t\t\t<h4>Report Abuse</h4>\r\n\t\t\t\t\t\t<p>Cum appareat maiestatis interpretaris et, et sit epicurei tractatos constituam ad mel.</p></a></div>\r\n\t\t\t\t<div class=\"col-lg-4\"><a href=\"#0\" class=\"boxed_list\"><i class=\"pe-7s-note2\"></i>\r\n\t\t\t\t\t\t<h4>Cancel Policy</h4>\r\n\t\t\t\t\t\t<p>Cum appareat maiestatis interpretaris et, et sit epicurei tractatos constituam ad mel.</p></a></div></div></div></div></main>";

        /// <summary>
        /// Filled by property injection before initialization runs.
        /// </summary>
        [Inject]
        public PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Runs once before the first render and awaits nothing, so the history entry is recorded
        /// synchronously.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// The page is a single frame at sequence 0, so no other numbering has to be kept
        /// consistent.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, PageMarkup);
        }
    }
}
