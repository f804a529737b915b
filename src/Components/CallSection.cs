/*
 * Renders a fixed call-to-action block of static markup with a heading and a link to the review
 * creation page, so it has no parameters or state.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Components
{
    public class CallSection : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0,
                "<div class=\"call_section_2\"><div class=\"wrapper\"><div class=\"container\">" +
                "<h3>Har du været til jobsamtale i IT-branchen? Del din erfaring og hjælp andre.</h3>\r\n" +
                "<a class=\"btn_1 medium\" href=\"/reviews/create\">Lav anmeldelse</a></div></div></div>");
        }
    }
}
