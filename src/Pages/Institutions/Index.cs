/*
 * Administrator-only page at /institutions/ that records itself in the page history, loads all
 * institutions and lists them in a table. Each row links to the details and edit pages and has a
 * delete button; a delete that succeeds shows a toast and reloads the whole list from the service,
 * while a failure puts the service's message into a red alert above the table.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages.Institutions
{
    /// <summary>
    /// The administrator's list of institutions, with details, edit and delete.
    /// </summary>
    [Authorize(Roles = "Administrator")]
    [Route("/institutions/")]
    public class Index : ComponentBase
    {
        /// <summary>
        /// Services come from dependency injection; Program registers them as scoped.
        /// </summary>
        [Inject]
        private IInstitutionService InstitutionService { get; set; }
        [Inject]
        private IToastService ToastService { get; set; }
        [Inject]
        public NavigationManager navigationManager { get; set; }
        [Inject]
        private PageHistoryState pageHistoryState { get; set; }

        /// <summary>
        /// Non-empty only after a failed delete; the alert is rendered only when it has text.
        /// </summary>
        public string Message { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty list so the first render, before loading finishes, shows an empty
        /// table instead of failing in the loop.
        /// </summary>
        public List<InstitutionVM> Institutions { get; private set; } = new List<InstitutionVM>();

        protected override async Task OnInitializedAsync()
        {
            // Records this page's address so other pages can return to it.
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            Institutions = await InstitutionService.GetInstitutionList();
        }

        protected async Task DeleteInstitution(int id)
        {
            var response = await InstitutionService.DeleteInstitution(id);
            if (response.Success)
            {
                ToastService.ShowSuccess("Institutionen er slettet");
                // The list is fetched again rather than the row being removed locally, so the
                // table matches the server after the delete.
                Institutions = await InstitutionService.GetInstitutionList();
            }
            else
            {
                Message = response.Message;
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Institutioner</h3>");
            builder.AddMarkupContent(1, "<div class=\"m-2 d-flex justify-content-end\"><a href=\"/institutions/create/\" class=\"btn btn-success\">Opret institution</a></div>");

            if (!string.IsNullOrEmpty(Message))
            {
                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "class", "alert alert-danger");
                builder.AddContent(4, Message);
                builder.CloseElement();
            }

            builder.OpenElement(5, "table");
            builder.AddAttribute(6, "class", "table");
            builder.AddMarkupContent(7, "<thead><tr><th>Id</th><th>Navn</th><th>Cvr</th><th>By</th><th></th></tr></thead>");
            builder.OpenElement(8, "tbody");
            // Every row reuses sequence numbers 9 to 30; Blazor tells the rows apart by their
            // order.
            foreach (var institution in Institutions)
            {
                builder.OpenElement(9, "tr");
                builder.OpenElement(10, "td");
                builder.AddContent(11, institution.Id);
                builder.CloseElement();
                builder.OpenElement(12, "td");
                builder.AddContent(13, institution.Name);
                builder.CloseElement();
                builder.OpenElement(14, "td");
                builder.AddContent(15, institution.CVR);
                builder.CloseElement();
                builder.OpenElement(16, "td");
                builder.AddContent(17, institution.City);
                builder.CloseElement();

                builder.OpenElement(18, "td");
                builder.OpenElement(19, "a");
                builder.AddAttribute(20, "href", $"/institutions/details/{institution.Id}");
                builder.AddAttribute(21, "class", "btn btn-info");
                builder.AddContent(22, "Details");
                builder.CloseElement();
                builder.OpenElement(23, "a");
                builder.AddAttribute(24, "href", $"/institutions/edit/{institution.Id}");
                builder.AddAttribute(25, "class", "btn btn-warning");
                builder.AddContent(26, "Edit");
                builder.CloseElement();
                builder.OpenElement(27, "button");
                // The foreach variable is new on each pass, so each lambda holds its own
                // institution; the button in a row whose Id is 7 deletes Id 7.
                builder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteInstitution(institution.Id)));
                builder.AddAttribute(29, "class", "btn btn-danger");
                builder.AddContent(30, "Delete");
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
