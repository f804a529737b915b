/*
 * Renders the /companieslistingpage route from a mix of builder-created elements and constant HTML
 * fragments. The search header and mobile search are built with OpenElement calls so that two
 * AllCategories child components can sit inside them, while the filter bar, filter panel, company
 * list and two script blocks go in as raw markup. Initialization passes the current absolute URI
 * to the injected PageHistoryState before rendering. Filtering lives in the markup's inline
 * script, not in C# state: the radio inputs' data-filter selectors must match the high and low
 * classes on the list items.
 */
using Blazored.Modal;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Layout.Components;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using static Microsoft.AspNetCore.Components.Web.RenderMode;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// Fixed path with no parameters; nothing from the URL reaches the component.
    /// </summary>
    [Route("/companieslistingpage")]
    public class CompaniesListingPage : ComponentBase
    {
        /// <summary>
        /// The result count and category label are fixed text, not computed from any search; this
        /// fragment is the first child of the justify-content-between row.
        /// </summary>
        private const string ResultTitleMarkup = "<div class=\"col-lg-3 col-md-4 col-10\"><h1><strong>145</strong> result for \"Category\"</h1></div>\r\n\t\t\t\t";
        /// <summary>
        /// Placed inside the col-xl-5 column ahead of the desktop search row; it has no click
        /// handler on the C# side.
        /// </summary>
        private const string MobileSearchLinkMarkup = "<a href=\"#0\" class=\"search_mob btn_search_mobile\"></a> \r\n\t\t\t\t\t";
        /// <summary>
        /// The text input is not bound to any component field, so typed text never reaches C# code;
        /// it fills the col-lg-7 cell to the left of the categories cell.
        /// </summary>
        private const string SearchInputMarkup = "<div class=\"col-lg-7\"><div class=\"form-group\"><input class=\"form-control\" type=\"text\" placeholder=\"Search reviews for a company\">\r\n\t\t\t\t\t\t\t\t<i class=\"icon_search\"></i></div></div>\r\n\t\t\t\t\t\t";
        /// <summary>
        /// No form element or event handler is built around this button here, so the component
        /// itself does not process the submit.
        /// </summary>
        private const string SearchButtonMarkup = "<div class=\"col-xl-1 col-lg-1\"><input type=\"submit\" value=\"Search\"></div>";
        /// <summary>
        /// Mobile counterpart of the desktop search input, placed inside custom-search-input-2
        /// within search_mob_wp; it is equally unbound.
        /// </summary>
        private const string MobileSearchInputMarkup = "<div class=\"form-group\"><input class=\"form-control\" type=\"text\" placeholder=\"Search reviews...\">\r\n\t\t\t\t\t\t<i class=\"icon_search\"></i></div>\r\n\t\t\t\t\t";
        /// <summary>
        /// Adds a location field that the desktop row has no equivalent of.
        /// </summary>
        private const string MobileWhereInputMarkup = "<div class=\"form-group\"><input class=\"form-control\" type=\"text\" placeholder=\"Where\">\r\n\t\t\t\t\t\t<i class=\"icon_pin_alt\"></i></div>\r\n\t\t\t\t\t\t";
        /// <summary>
        /// The leading whitespace keeps a line break before the button, because this fragment
        /// directly follows the second AllCategories instance.
        /// </summary>
        private const string MobileSearchButtonMarkup = "\r\n\t\t\t\t\t<input type=\"submit\" value=\"Search\">";

        /// <summary>
        /// The radio buttons share the name listing_filter, so only one can be checked; their
        /// data-filter values are *, .high and .low, which FilterScriptMarkup passes to isotope as
        /// the filter selector. The More filters link toggles the element with id filters in
        /// FilterPanelMarkup through Bootstrap's collapse attributes, and data-text-swap and
        /// data-text-original hold its two labels.
        /// </summary>
        private const string FilterBarMarkup = "<div class=\"filters_listing sticky_horizontal\"><div class=\"container\"><ul class=\"clearfix\"><li><div class=\"switch-field\"><input type=\"radio\" id=\"all\" name=\"listing_filter\" value=\"all\" checked data-filter=\"*\" class=\"selected\">\r\n\t\t\t\t\t\t<label for=\"all\">All</label>\r\n\t\t\t\t\t\t<input type=\"radio\" id=\"high\" name=\"listing_filter\" value=\"high\" data-filter=\".high\">\r\n\t\t\t\t\t\t<label for=\"high\">High rated</label>\r\n\t\t\t\t\t\t<input type=\"radio\" id=\"low\" name=\"listing_filter\" value=\"low\" data-filter=\".low\">\r\n\t\t\t\t\t\t<label for=\"low\">Low rated</label></div></li>\r\n\t\t\t\t<li><a class=\"btn_filt\" data-bs-toggle=\"collapse\" href=\"#filters\" aria-expanded=\"false\" aria-controls=\"filters\" data-text-swap=\"Less filters\" data-text-original=\"More filters\">More filters</a></li></ul></div></div>\r\n\t\r\n\r\n\t";

        /// <summary>
        /// Starts hidden through the collapse class; its id filters is the target of the More
        /// filters link. The counts in the small tags are fixed numbers, and none of the checkboxes
        /// or the range input (10 to 100 in steps of 10, starting at 30) is read by any code here.
        /// </summary>
        private const string FilterPanelMarkup = "<div class=\"collapse\" id=\"filters\"><div class=\"container margin_30_5\"><div class=\"row\"><div class=\"col-md-4\"><h6>Rating</h6>\r\n\t\t\t\t\t<ul><li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tSuperb 9+ <small>67</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tVery Good 8+ <small>89</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tGood 7+ <small>45</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tPleasant 6+ <small>78</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li></ul></div>\r\n\t\t\t\t<div class=\"col-md-4\"><h6>Tags</h6>\r\n\t\t\t\t\t<ul><li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tSoluta mei <small>12</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tEnim suscipit  <small>11</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tDuis veri <small>23</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li>\r\n\t\t\t\t\t\t<li><label class=\"container_check\">\r\n\t\t\t\t\t\t\t\tDicunt nam <small>56</small>\r\n\t\t\t\t\t\t\t\t<input type=\"checkbox\">\r\n\t\t\t\t\t\t\t\t<span class=\"checkmark\"></span></label></li></ul></div>\r\n\t\t\t\t<div class=\"col-md-4\"><div class=\"add_bottom_30\"><h6>Distance</h6>\r\n\t\t\t\t\t\t<div class=\"distance\"> Radius around selected destination <span></span> km</div>\r\n\t\t\t\t\t\t<input type=\"range\" min=\"10\" max=\"100\" step=\"10\" value=\"30\" data-orientation=\"horizontal\"></div></div></div></div></div>\r\n\t\r\n\r\n\t";

        /// <summary>
        /// Six entries, each an isotope-item also tagged high or low: four are high and two are
        /// low, and those tags are what the .high and .low filters select. Ratings are drawn as
        /// five icon_star elements with the unfilled ones marked empty, so the first entry's four
        /// plain icons and one empty icon show four stars. Every entry links to /reviewspage
        /// whatever the company, and Load more is a fixed anchor with no handler.
        /// </summary>
        private const string CompanyListMarkup = "<div class=\"container margin_60_35\"><div class=\"isotope-wrapper\"><div class=\"company_listing isotope-item high\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/1.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>American Coffee</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star empty\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div>\r\n\t\t\t\r\n\r\n\t\t\t<div class=\"company_listing isotope-item high\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/2.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>Timberland</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div>\r\n\t\t\t\r\n\r\n\t\t\t<div class=\"company_listing isotope-item low\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/3.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>Elite</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star empty\"></i><i class=\"icon_star empty\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div>\r\n\t\t\t\r\n\r\n\t\t\t<div class=\"company_listing isotope-item low\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/5.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>Williams</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star empty\"></i><i class=\"icon_star empty\"></i><i class=\"icon_star empty\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div>\r\n\t\t\t\r\n\r\n\t\t\t<div class=\"company_listing isotope-item high\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/6.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>Fairlane</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star empty\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div>\r\n\t\t\t\r\n\r\n\t\t\t<div class=\"company_listing isotope-item high\"><div class=\"row\"><div class=\"col-md-9\"><div class=\"company_info\"><figure><a href=\"/reviewspage\"><img src=\"/img/brands/8.png\" alt></a></figure>\r\n\t\t\t\t\t\t\t<h3>Fairlane Clothing</h3>\r\n\t\t\t\t\t\t\t<p>Tale tollit vocent quo ut. Eu vix menandri persequeris accommodare, nam ei virtute dissentiet. Nec prima indoctum ei, vis eu justo dictas tamquam...</p></div></div>\r\n\t\t\t\t\t<div class=\"col-md-3\"><div class=\"text-center float-lg-end\"><span class=\"rating\"><strong>Based on 265 reviews</strong><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star\"></i><i class=\"icon_star empty\"></i></span>\r\n\t\t\t\t\t\t\t<a href=\"/reviewspage\" class=\"btn_1 small\">Read more</a></div></div></div></div></div>\r\n\t\t\r\n\r\n\t\t<p class=\"text-center\"><a href=\"#0\" class=\"btn_1 rounded add_top_15\">Load more</a></p></div>";

        /// <summary>
        /// Loads the isotope library; it must come before FilterScriptMarkup because that script
        /// calls .isotope on the wrapper.
        /// </summary>
        private const string IsotopeScriptMarkup = "\r\n\r\n\r\n<script src=\"/js/isotope.min.js\"></script>\r\n";
        /// <summary>
        /// On window load it lays out the .isotope-item children of .isotope-wrapper in masonry
        /// mode. On a click on an input inside .filters_listing it reads that input's data-filter
        /// attribute and hands it to isotope as the filter; for example, clicking High rated passes
        /// .high.
        /// </summary>
        private const string FilterScriptMarkup = "<script>\r\n\t$(window).on('load', function () {\r\n\t\tvar $container = $('.isotope-wrapper');\r\n\t\t$container.isotope({ itemSelector: '.isotope-item', layoutMode: 'masonry' });\r\n\t});\r\n\r\n\t$('.filters_listing').on('click', 'input', 'change', function () {\r\n\t\tvar selector = $(this).attr('data-filter');\r\n\t\t$('.isotope-wrapper').isotope({ filter: selector });\r\n\t});\r\n</script>";

        /// <summary>
        /// Filled by property injection before initialization.
        /// </summary>
        [Inject]
        public PageHistoryState pageHistoryState { get; set; }
        /// <summary>
        /// Supplies the URI recorded during initialization.
        /// </summary>
        [Inject] public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Runs once before the first render and awaits nothing, so the history entry is added
        /// synchronously.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// Element opens and closes must balance: the eight OpenDiv calls are matched by eight
        /// CloseElement calls, and main is closed by the one after the list markup. Sequence
        /// numbers ascend in source order, and each OpenDiv consumes two of them, which is why the
        /// numbers jump by two after every OpenDiv call.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // main wraps the search header, the mobile search and all listing markup; the two
            // scripts are appended after it closes, as its siblings.
            builder.OpenElement(0, "main");

            // Search header
            OpenDiv(builder, 1, "id", "results");
            // Sits inside the results div and holds both the desktop row and the mobile search
            // block, so it stays open until after the mobile block.
            OpenDiv(builder, 3, "class", "container");
            // Takes sequences 5 and 6; the result title then uses 7.
            OpenDiv(builder, 5, "class", "row justify-content-between");
            builder.AddMarkupContent(7, ResultTitleMarkup);
            // Column that holds the mobile search link and the desktop search row.
            OpenDiv(builder, 8, "class", "col-xl-5 col-md-6 col-2");
            builder.AddMarkupContent(10, MobileSearchLinkMarkup);
            // Desktop search row; it holds the text input, the categories cell and the submit
            // button.
            OpenDiv(builder, 11, "class", "row g-0 custom-search-input-2 inner");
            builder.AddMarkupContent(13, SearchInputMarkup);
            // Holds the first AllCategories instance and is closed right after it.
            OpenDiv(builder, 14, "class", "col-lg-4");
            // Rendered with no parameters; sequence 16 keeps it distinct from the mobile instance
            // at 26, so the diff treats them as two separate components, each with its own state.
            builder.OpenComponent<AllCategories>(16);
            builder.CloseComponent();
            // Closes the col-lg-4 cell.
            builder.CloseElement();
            builder.AddMarkupContent(17, "\r\n\t\t\t\t\t\t");
            builder.AddMarkupContent(18, SearchButtonMarkup);
            // Closes the custom-search-input-2 inner row.
            builder.CloseElement();
            // Closes the col-xl-5 column.
            builder.CloseElement();
            // Closes the justify-content-between row, leaving container and results open for the
            // mobile block.
            builder.CloseElement();
            builder.AddMarkupContent(19, "\r\n\t\t\t\r\n\t\t\t");

            // Mobile search
            OpenDiv(builder, 20, "class", "search_mob_wp");
            // Holds the mobile inputs, the second AllCategories instance and the mobile button.
            OpenDiv(builder, 22, "class", "custom-search-input-2");
            builder.AddMarkupContent(24, MobileSearchInputMarkup);
            builder.AddMarkupContent(25, MobileWhereInputMarkup);
            // Second, independent AllCategories instance, also rendered without parameters.
            builder.OpenComponent<AllCategories>(26);
            builder.CloseComponent();
            builder.AddMarkupContent(27, MobileSearchButtonMarkup);
            // This and the next three closes end custom-search-input-2, search_mob_wp, container
            // and results, in that order.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Whitespace only; it keeps the same text spacing between the results block and the
            // filter bar.
            builder.AddMarkupContent(28, "\r\n\t\r\n\r\n\t");
            // Added directly under main in this order: filter bar, collapsible panel, then the
            // listing the filters act on.
            builder.AddMarkupContent(29, FilterBarMarkup);
            builder.AddMarkupContent(30, FilterPanelMarkup);
            builder.AddMarkupContent(31, CompanyListMarkup);
            // Closes main; any content meant to be inside main has to be added before this line.
            builder.CloseElement();

            // The scripts come after main, and the library goes first because the inline script
            // depends on it.
            builder.AddMarkupContent(32, IsotopeScriptMarkup);
            builder.AddMarkupContent(33, FilterScriptMarkup);
        }

        /// <summary>
        /// Opens a div and gives it one attribute, using sequence for the element and sequence + 1
        /// for the attribute, so callers must leave that next number free and later close the
        /// element with CloseElement. The attribute is added here because the builder accepts
        /// attributes only directly after an element opens, before any child content. For example,
        /// OpenDiv(builder, 5, ...) produces frames 5 and 6, and the next frame uses 7.
        /// </summary>
        private static void OpenDiv(RenderTreeBuilder builder, int sequence, string attributeName, string attributeValue)
        {
            builder.OpenElement(sequence, "div");
            builder.AddAttribute(sequence + 1, attributeName, attributeValue);
        }
    }
}
