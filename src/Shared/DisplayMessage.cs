/*
 * Shows a message inside a Blazored modal with either a single OK button or OK plus Cancel, chosen
 * by OnlyShowOkButton. The modal instance arrives by cascade from the modal host, so the buttons
 * rely on this component being shown through Blazored's modal service. OK closes the modal with a
 * normal result and Cancel closes it as cancelled, which is what an awaiting caller sees.
 */
using Blazored.Modal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace veltaren.dk.BlazorUI.Shared
{
    public class DisplayMessage : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element rendered here, so that all of them carry
        /// the same marker.
        /// </summary>
        private const string ScopeAttribute = "b-1mwszawdfk";

        [CascadingParameter]
        private BlazoredModalInstance BlazoredModal { get; set; }

        [Parameter]
        public string Message { get; set; }

        [Parameter]
        public bool OnlyShowOkButton { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "modal-inner");
            __builder.AddAttribute(2, ScopeAttribute);
            __builder.OpenElement(3, "p");
            __builder.AddAttribute(4, ScopeAttribute);
            __builder.AddContent(5, Message);
            __builder.CloseElement();
            // Since the default is false, callers get both OK and Cancel unless they set this
            // parameter.
            if (OnlyShowOkButton)
            {
                __builder.OpenElement(6, "button");
                __builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitForm));
                __builder.AddAttribute(8, "class", "btn btn-primary");
                __builder.AddAttribute(9, ScopeAttribute);
                __builder.AddContent(10, "OK");
                __builder.CloseElement();
            }
            else
            {
                __builder.OpenElement(11, "button");
                __builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitForm));
                __builder.AddAttribute(13, "class", "btn btn-primary");
                __builder.AddAttribute(14, ScopeAttribute);
                __builder.AddContent(15, "OK");
                __builder.CloseElement();
                __builder.AddMarkupContent(16, "\r\n        ");
                __builder.OpenElement(17, "button");
                __builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
                __builder.AddAttribute(19, "class", "btn btn-secondary");
                __builder.AddAttribute(20, ScopeAttribute);
                __builder.AddContent(21, "Cancel");
                __builder.CloseElement();
            }
            __builder.CloseElement();
        }

        private async Task SubmitForm()
        {
            // Ends the modal with a successful result, so a caller awaiting the modal's Result
            // sees it as not cancelled.
            await BlazoredModal.CloseAsync();
        }

        private async Task Cancel()
        {
            // Ends the modal with a cancelled result, which lets the caller tell the two buttons
            // apart.
            await BlazoredModal.CancelAsync();
        }
    }
}
