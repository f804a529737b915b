/*
 * Edit page for one institution, restricted to Administrators. Each time parameters are set, it
 * loads the institution for the route id into a FormComponent. A valid submit sends that same
 * model object to UpdateInstitution. On success it navigates to the institution list; the response
 * message is stored and, when it is non-empty, rendered as an alert above the form.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using Microsoft.AspNetCore.Authorization;
using System.Net.Mail;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.IdentityModel.Tokens;
using Blazored.LocalStorage;

namespace veltaren.dk.BlazorUI.Pages.Institutions
{
    [Authorize(Roles = "Administrator")]
    [Route("/institutions/edit/{id:int}")]
    public class Edit : ComponentBase
    {
        [Inject]
        private IInstitutionService _client { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        public PageHistoryState pageHistoryState { get; set; }

        /// <summary>
        /// Empty until GetInstitution returns, so an early render gets a blank model rather than
        /// null.
        /// </summary>
        InstitutionVM institution = new InstitutionVM();
        /// <summary>
        /// Set only by EditInstitution; any non-empty value turns on the alert block.
        /// </summary>
        public string Message { get; private set; }

        [Parameter]
        public int id { get; set; }

    
        protected override async Task OnParametersSetAsync()
        {
            institution = await _client.GetInstitution(id);
        }

        /// <summary>
        /// History is recorded once per instance here, while the fetch runs on every parameter set,
        /// so switching to another id on the same instance refetches without adding a history
        /// entry.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {

            pageHistoryState.AddPageToHistory(navigationManager.Uri);

        }



        private async Task EditInstitution()
        {


            // Sends the model the form has been editing, together with the route id.
            var response = await _client.UpdateInstitution(id, institution);
            if (response.Success)
            {
                navigationManager.NavigateTo($"/institutions/", forceLoad: false);
            }
            // Assigned whether or not the call succeeded; for example, a failed response whose
            // message reads "Not found" shows a red alert holding that text on the next render.
            Message = response.Message;

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Edit Company</h3>");
            // The alert keeps sequence numbers 1 to 3 and the form starts at 4, so the diff stays
            // stable whether or not the alert is present.
            if (!string.IsNullOrEmpty(Message))
            {
                builder.OpenElement(1, "div");
                builder.AddAttribute(2, "class", "alert alert-danger");
                builder.AddContent(3, Message);
                builder.CloseElement();
            }
            builder.OpenComponent<FormComponent>(4);
            builder.AddComponentParameter(5, "ButtonText", "Update");
            builder.AddComponentParameter(6, "Institution", institution);
            // Creating the callback with this as receiver makes the page re-render after
            // EditInstitution finishes, which is how a newly set Message appears.
            builder.AddComponentParameter(7, "OnValidSubmit", EventCallback.Factory.Create(this, EditInstitution));
            builder.CloseComponent();
        }

    }
}
