/*
 * Serves the /companieslanding route as a fixed page. On initialization it passes the current
 * absolute URI to the injected PageHistoryState, and each render emits one constant HTML string as
 * a single markup frame. Nothing in that markup is bound to component state, so every re-render
 * produces identical output and the diff has nothing to update.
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
    /// Only this exact path maps here; the route template has no parameters, so no values reach the
    /// component from the URL.
    /// </summary>
    [Route("/companieslanding")]
    public class CompaniesLanding : ComponentBase
    {
        /// <summary>
        /// Inserted verbatim as raw HTML, so any edit here must remain well-formed markup; it is
        /// not encoded and no C# value is merged into it. Image sources and the pricing links are
        /// fixed strings, and the carousel and icon classes carry no behavior from this component
        /// itself.
        /// </summary>
        private const string PageMarkup = "<main><section class=\"hero_single version_company\"><div class=\"wrapper\"><div class=\"container\"><h3>The Power<br>of your most passionate customers</h3>\r\n\t\t\t\t<p>Vanno helps grow your business using customer reviews!</p></div></div></section>\r\n\t\r\n\r\n\t<div class=\"bg_color_1\"><div class=\"container margin_60_35\"><div class=\"row\"><div class=\"col-lg-4\"><div class=\"box_feat\"><i class=\"pe-7s-speaker\"></i>\r\n\t\t\t\t\t\t<h3><strong>30</strong> thousand<em>reviews seen every month</em></h3>\r\n\t\t\t\t\t\t<p>Over 30 thousand review impressions every month</p></div></div>\r\n\t\t\t\t<div class=\"col-lg-4\"><div class=\"box_feat\"><i class=\"pe-7s-flag\"></i>\r\n\t\t\t\t\t\t<h3><strong>5</strong> thousand<em>real reviews per month</em></h3>\r\n\t\t\t\t\t\t<p>Over 5 thousand reviews posted every month</p></div></div>\r\n\t\t\t\t<div class=\"col-lg-4\"><div class=\"box_feat\"><i class=\"pe-7s-rocket\"></i>\r\n\t\t\t\t\t\t<h3><strong>1</strong> thousand<em>have a great return</em></h3>\r\n\t\t\t\t\t\t<p>Over 1 thousand companies increase their business</p></div></div></div>\r\n\t\t\t\r\n\t\t\t<div class=\"margin_60\"><h5 class=\"text-center add_bottom_30\">More than 1000 companies use Vanno!</h5>\r\n\t\t\t\t<div id=\"brands\" class=\"owl-carousel owl-theme\"><div class=\"item\"><a href=\"#\"><img src=\"/img/brands/1_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/2_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/3_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/4_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/5_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/6_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/7_c.jpg\" alt></a></div>\r\n\t\t\t\t\t\r\n\t\t\t\t\t<div class=\"item\"><a href=\"#\"><img src=\"/img/brands/8_c.jpg\" alt></a></div></div></div></div></div>\r\n\t\r\n\r\n\t<div class=\"feat_blocks\"><div class=\"container-fluid h-100\"><div class=\"row h-100 justify-content-center align-items-center\"><div class=\"col-md-6 p-0\"><div class=\"block_1\"><img src=\"/img/company_info_graphic_2_01.svg\" alt class=\"img-fluid\"></div></div>\r\n\t\t\t\t<div class=\"col-md-6 p-0\"><div class=\"block_2\"><h3>Increase conversions with the power of your customers</h3>\r\n\t\t\t\t\t\t<p>Mucius doctus constituto pri at, ne cetero postulant pro. At vix utinam corpora, ea oblique moderatius usu. Vix id viris consul honestatis, an constituto deterruisset consectetuer pro.</p>\r\n\t\t\t\t\t\t<a href=\"pricing.html\" class=\"btn_1\">View Pricing Plans</a></div></div></div></div></div>\r\n\t\r\n\r\n\t<div class=\"bg_color_1\"><div class=\"container margin_60_35\"><div class=\"main_title_2\"><h2>Features</h2>\r\n\t\t\t\t<p>Cum doctus civibus efficiantur in imperdiet deterruisset.</p></div>\r\n\t\t\t<div class=\"row\"><div class=\"col-md-6\"><div class=\"box_feat_2\"><h3><i class=\"pe-7s-graph3\"></i>Analytics Tools</h3>\r\n\t\t\t\t\t\t<p><strong>Mucius doctus constituto pri at.</strong> At vix utinam corpora, ea oblique moderatius usu. Vix id viris consul honestatis, an constituto deterruisset consectetuer pro quo corrumpit euripidis.</p></div></div>\r\n\t\t\t\t<div class=\"col-md-6\"><div class=\"box_feat_2\"><h3><i class=\"pe-7s-share\"></i>Social Integration</h3>\r\n\t\t\t\t\t\t<p><strong>Mucius doctus constituto pri at.</strong> At vix utinam corpora, ea oblique moderatius usu. Vix id viris consul honestatis, an constituto deterruisset consectetuer pro quo corrumpit euripidis.</p></div></div></div>\r\n\t\t\t\r\n\t\t\t<div class=\"row\"><div class=\"col-md-6\"><div class=\"box_feat_2\"><h3><i class=\"pe-7s-target\"></i>Targeted Consumers</h3>\r\n\t\t\t\t\t\t<p><strong>Mucius doctus constituto pri at.</strong> At vix utinam corpora, ea oblique moderatius usu. Vix id viris consul honestatis, an constituto deterruisset consectetuer pro quo corrumpit euripidis.</p></div></div>\r\n\t\t\t\t<div class=\"col-md-6\"><div class=\"box_feat_2\"><h3><i class=\"pe-7s-help2\"></i>Awesome Support</h3>\r\n\t\t\t\t\t\t<p><strong>Mucius doctus constituto pri at.</strong> At vix utinam corpora, ea oblique moderatius usu. Vix id viris consul honestatis, an constituto deterruisset consectetuer pro quo corrumpit euripidis.</p></div></div></div></div></div>\r\n\t\r\n\r\n\t<div class=\"call_section_2\"><div class=\"wrapper\"><div class=\"container\"><h3>Get started now with Vanno...improve your business.</h3>\r\n\t\t\t\t<a class=\"btn_1 medium\" href=\"pricing.html\">Join Vanno Now!</a></div></div></div></main>";

        /// <summary>
        /// Filled by the framework's property injection before OnInitializedAsync runs, which is
        /// why it can be used there without a null check.
        /// </summary>
        [Inject]
        public PageHistoryState pageHistoryState { get; set; }
        /// <summary>
        /// Supplies the absolute URI of the current location, read once during initialization.
        /// </summary>
        [Inject] public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Runs once per component instance, before the first render; nothing inside is awaited, so
        /// it completes synchronously and the history entry exists before the page first draws.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Records the full absolute URI, including any query string, rather than a path
            // relative to the base address.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// Rendering is written directly against the builder instead of a template; the whole page
        /// is a single frame.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence 0 is the only frame, so no other sequence numbering has to be kept in step
            // with it.
            builder.AddMarkupContent(0, PageMarkup);
        }
    }
}
