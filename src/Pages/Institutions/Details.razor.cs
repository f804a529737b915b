/*
 * Shows one institution, chosen by the integer in the route, in a shared FormComponent with
 * Disabled set to true. Each time parameters are set, it adds the current URI to PageHistoryState
 * and then awaits IInstitutionService.GetInstitution for that id. When the await completes, Blazor
 * renders again with the fetched model.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services.Base;
using Blazored.Modal.Services;
using Blazored.Modal;
using Microsoft.AspNetCore.Authorization;
using Blazored.Modal.Services;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services.Base;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using veltaren.dk.BlazorUI.Shared;
using Blazored.LocalStorage;

namespace veltaren.dk.BlazorUI.Pages.Institutions
{
    [Authorize(Roles = "Administrator, Contributor")]
    [Route("/institutions/details/{id:int}")]

    public class Details : ComponentBase
    {
        /// <summary>
        /// Starts as an empty model, so a render that happens while the fetch is still awaited
        /// passes an empty InstitutionVM to the form rather than null.
        /// </summary>
        private InstitutionVM institution = new InstitutionVM();

        [Inject]
        private IInstitutionService _client { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        public PageHistoryState pageHistoryState { get; set; }

        /// <summary>
        /// Bound from the {id:int} route segment; a non-integer segment does not match this route.
        /// </summary>
        [Parameter]
        public int id { get; set; }

        /// <summary>
        /// Runs on first load and again whenever parameters are set, such as when navigating from
        /// one details URL to another on the same instance, so each visit both logs history and
        /// refetches.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            institution = await _client.GetInstitution(id);

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Details</h3>\r\n\r\n");
            builder.OpenComponent<FormComponent>(1);
            builder.AddComponentParameter(2, "Institution", institution);
            // No OnValidSubmit or ButtonText is passed here, unlike the edit page, which supplies
            // both.
            builder.AddComponentParameter(3, "Disabled", true);
            builder.CloseComponent();
        }
    }
}
