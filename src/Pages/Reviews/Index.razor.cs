/*
 * Shows administrators a table of reviews at /reviews/ and lets them open, edit, create or delete
 * single reviews. OnInitializedAsync fills Reviews from the review service using the three
 * retrieval fields. BuildRenderTree draws the table from that list, with one row per review. Row
 * buttons either navigate to a per-id route or call DeleteReview. After a successful delete,
 * DeleteReview re-runs OnInitializedAsync so the table is redrawn from a fresh fetch.
 */
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using veltaren.dk.BlazorUI.Services.Base;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Pages.Reviews
{
    [Authorize(Roles = "Administrator")]
    [Route("/reviews/")]
    public class Index : ComponentBase
    {
        [Inject]
        private IReviewService ReviewService { get; set; }
        [Inject]
        private IInstitutionService InstitutionService { get; set; }
        [Inject]
        private IToastService ToastService { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }
        [Inject]
        private PageHistoryState pageHistoryState { get; set; }

        public string Message { get; set; } = string.Empty;

        public List<ReviewVM> Reviews { get; private set; } = new List<ReviewVM>();
        public List<InstitutionVM> Institutions { get; private set; } = new List<InstitutionVM>();
        public AdminReviewViewVM AdminReviewView { get; set; } = new AdminReviewViewVM();

        /// <summary>
        /// Retrieval arguments passed unchanged on every fetch: at most 99 reviews, dated from five
        /// years before the component was created, with the sort flag set to true. fromDate is
        /// computed once per component instance, so refreshes after deletes reuse the same cutoff.
        /// </summary>
        private int retriveNo = 99;
        private DateTime fromDate = DateTime.Now.AddYears(-5);
        private bool sortOrder = true;

        protected async override Task OnInitializedAsync()
        {
            // Replaces the whole list. Because Reviews starts as an empty list, the loading text
            // below appears only if the service returns null.
            Reviews = await ReviewService.GetReviewList(retriveNo, fromDate, sortOrder);
        }

        protected void CreateReview()
        {
            navigationManager.NavigateTo("/reviews/create/");
        }
        protected void GetInstitution(int id)
        {
            InstitutionService.GetInstitution(id);
        }
        protected void EditReview(int id)
        {
            navigationManager.NavigateTo($"/reviews/edit/{id}");
        }

        protected void DetailsReview(int id)
        {
            navigationManager.NavigateTo($"/reviews/details/{id}");
        }

        protected async Task DeleteReview(int id)
        {
            var response = await ReviewService.DeleteReview(id);
            if (response.Success)
            {
                ToastService.ShowSuccess("Review deleted successfully");
                Message = string.Empty;
                // Calling the lifecycle method directly just repeats the fetch with the same
                // arguments. Message is cleared first so the alert box disappears on the
                // re-render.
                await OnInitializedAsync(); // Refresh the review list
            }
            else
            {
                // On failure the list is left as it was and the text is shown in the red alert
                // box until a later delete succeeds.
                Message = response.Message;
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals, so the renderer can match each element to the
            // one from the previous render when diffing.
            builder.AddMarkupContent(0, "<h3>Index</h3>\r\n\r\n");
            builder.AddMarkupContent(1, "<h3>Reviews</h3>\r\n\r\n\r\n");
            builder.AddMarkupContent(2, "<div class=\"m-2 d-flex justify-content-end\"><a href=\"/reviews/create\" class=\"btn btn-success\">Add review</a></div>");

            // Only a failed delete sets Message, so the alert is absent until then.
            if (!string.IsNullOrEmpty(Message))
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "alert alert-danger");
                builder.AddContent(5, Message);
                builder.CloseElement();
            }

            if (Reviews == null)
            {
                builder.AddMarkupContent(6, "<p>Loading Data...</p>");
                return;
            }

            builder.OpenElement(7, "table");
            builder.AddAttribute(8, "class", "table");
            builder.AddMarkupContent(9, "<thead><tr><th>Id</th>\r\n                <th>Title</th>\r\n                <th>Actions</th></tr></thead>\r\n        ");
            builder.OpenElement(10, "tbody");

            // Every iteration reuses the same sequence numbers 11 to 35. The diff then lines rows
            // up by position: deleting the second of three reviews updates rows two and three in
            // place and removes the last row.
            foreach (var review in Reviews)
            {
                builder.OpenElement(11, "tr");

                builder.OpenElement(12, "td");
                builder.AddContent(13, review.Id);
                builder.CloseElement();
                builder.AddMarkupContent(14, "\r\n                    ");

                builder.OpenElement(15, "td");
                builder.AddContent(16, review.Title);
                builder.CloseElement();
                builder.AddMarkupContent(17, "\r\n                    ");

                builder.OpenElement(18, "td");

                // The ChildContent fragment, with the Edit and Delete buttons, is rendered only
                // for users in the Administrator role. The Details button outside it is rendered
                // for every row.
                builder.OpenComponent<AuthorizeView>(19);
                builder.AddComponentParameter(20, "Roles", "Administrator");
                builder.AddComponentParameter(21, "ChildContent", (RenderFragment<AuthenticationState>)(context => adminBuilder =>
                {
                    adminBuilder.OpenElement(22, "button");
                    // Each lambda captures the foreach variable, which is a fresh variable per
                    // iteration. A button in the row for review 7 therefore always passes 7, not
                    // the id of the last row.
                    adminBuilder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditReview(review.Id)));
                    adminBuilder.AddAttribute(24, "class", "btn btn-warning");
                    adminBuilder.AddContent(25, "Edit");
                    adminBuilder.CloseElement();
                    adminBuilder.AddMarkupContent(26, "\r\n                            ");

                    adminBuilder.OpenElement(27, "button");
                    // Wrapping the call in Func<Task> makes the event callback await the delete
                    // and its refresh before re-rendering. Without that, the table would be drawn
                    // before the new list arrives.
                    adminBuilder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => DeleteReview(review.Id))));
                    adminBuilder.AddAttribute(29, "class", "btn btn-danger");
                    adminBuilder.AddContent(30, "Delete");
                    adminBuilder.CloseElement();
                }));
                builder.CloseComponent();
                builder.AddMarkupContent(31, "\r\n                        ");

                builder.OpenElement(32, "button");
                builder.AddAttribute(33, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DetailsReview(review.Id)));
                builder.AddAttribute(34, "class", "btn btn-info");
                builder.AddContent(35, "Details");
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes tbody and then table, in the reverse of the order they were opened.
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
