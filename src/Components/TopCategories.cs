/*
 * Renders a top-categories grid of six cards as fixed markup. Titles, result counts and review
 * counts are literal text that is not read from any service. All six cards link to the same
 * grid-listings-filterstop.html page, so changing a category means editing the string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Components
{
    public class TopCategories : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // A single markup frame at sequence 0 carries the block, so Blazor treats it as one
            // opaque unit and never diffs the individual cards. The links are relative .html
            // paths, which the browser resolves against the document's base URI. The images run
            // from /img/box_cat_home_1.jpg to box_cat_home_6.jpg, one per card in order. Each card
            // uses col-lg-4 col-sm-6, which gives three cards per row on large screens and two on
            // small ones under Bootstrap's twelve-column grid.
            builder.AddMarkupContent(0,
                "<div class=\"container margin_60_35\">" +
                "<div class=\"main_title_3\"><h2>Top Categories</h2>\r\n" +
                "<p>Cum doctus civibus efficiantur in imperdiet deterruisset.</p>\r\n" +
                "<a href=\"all-categories.html\">View all</a></div>\r\n" +
                "<div class=\"row justify-content-center\">" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_1.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>122 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 356 Reviews</em>\r\n" +
                "<h3>Clothing</h3></div></figure></a></div>\r\n" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_2.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>245 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 123 Reviews</em>\r\n" +
                "<h3>Hotels</h3></div></figure></a></div>\r\n" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_3.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>95 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 245 Reviews</em>\r\n" +
                "<h3>Restaurants</h3></div></figure></a></div>\r\n" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_4.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>123 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 187 Reviews</em>\r\n" +
                "<h3>Bars</h3></div></figure></a></div>\r\n" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_5.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>92 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 221 Reviews</em>\r\n" +
                "<h3>Electronics</h3></div></figure></a></div>\r\n" +
                "<div class=\"col-lg-4 col-sm-6\"><a href=\"grid-listings-filterstop.html\" class=\"grid_item\"><figure><img src=\"/img/box_cat_home_6.jpg\" alt>\r\n" +
                "<div class=\"info\"><small>92 Results</small>\r\n" +
                "<em><i class=\"icon-comment\"></i> 323 Reviews</em>\r\n" +
                "<h3>Beauty</h3></div></figure></a></div>" +
                "</div></div>");
        }
    }
}
