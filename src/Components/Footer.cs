using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Components
{
    public class Footer : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The whole footer is one markup frame at sequence 0, so Blazor replaces it as a unit
            // rather than diffing its elements. Each toggle link's data-bs-target must name the id
            // of the collapse div below it (collapse_ft_1, collapse_ft_3) for Bootstrap's collapse
            // to open and close the right list; renaming only one side breaks that toggle.
            builder.AddMarkupContent(0,
                "<footer><div class=\"container\"><div class=\"row\">" +
                "<div class=\"col-lg-3 col-md-6 col-sm-6\">" +
                "<a class=\"collapse_bt_mobile\" data-bs-toggle=\"collapse\" data-bs-target=\"#collapse_ft_1\" aria-expanded=\"false\" aria-controls=\"collapse_ft_1\">" +
                "<h3>Quick Links</h3>\r\n" +
                "<div class=\"circle-plus closed\"><div class=\"horizontal\"></div>\r\n<div class=\"vertical\"></div></div></a>\r\n" +
                "<div class=\"collapse show\" id=\"collapse_ft_1\"><ul class=\"links\">" +
                "<li><a href=\"/about\">Om VeltaRen</a></li>\r\n" +
                "<li><a href=\"/faq\">Faq</a></li></ul></div></div>\r\n" +
                "<div class=\"col-lg-3 col-md-6 col-sm-6\">" +
                "<a class=\"collapse_bt_mobile\" data-bs-toggle=\"collapse\" data-bs-target=\"#collapse_ft_3\" aria-expanded=\"false\" aria-controls=\"collapse_ft_3\">" +
                "<h3>Contacts</h3>\r\n" +
                "<div class=\"circle-plus closed\"><div class=\"horizontal\"></div>\r\n<div class=\"vertical\"></div></div></a>\r\n" +
                "<div class=\"collapse show\" id=\"collapse_ft_3\"><ul class=\"contacts\">" +
                "<li><i class=\"ti-home\"></i>Danmark, København</li>\r\n" +
                "<li><i class=\"ti-email\"></i><a href=\"#0\">info@contact.example</a></li></ul></div></div></div>\r\n" +
                "<hr>\r\n" +
                "<div class=\"row\"><div class=\"col-lg-6\"></div>\r\n" +
                "<div class=\"col-lg-6\"><ul id=\"additional_links\"><li><span>© 2024 VeltaRen</span></li></ul></div></div>" +
                "</div></footer>");
        }
    }
}
