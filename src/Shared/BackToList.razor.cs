/*
 * Renders a Back To List button that navigates to the path given by Target under the app's base
 * address.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace veltaren.dk.BlazorUI.Shared
{
    public class BackToList : ComponentBase
    {
        [Inject] public NavigationManager NavigationManager { get; set; }
        [Parameter] public string Target { get; set; }  

        void NavigateToList()
        {
            // BaseUri is absolute and ends with a slash, so Target is expected as a relative path
            // without a leading slash. With Target "comments" the result is the base address
            // followed by comments, and a null Target concatenates as empty and leads to the base
            // address itself.
            NavigationManager.NavigateTo(NavigationManager.BaseUri + Target);
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "button");
            __builder.AddAttribute(1, "class", "btn btn-outline-dark btn-block");
            __builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToList));
            __builder.AddMarkupContent(3, "<span class=\"oi oi-arrow-left\"></span>\r\n    Back To List\r\n");
            __builder.CloseElement();
        }
    }
}
