/*
 * Administrator-only page showing one review read-only, with the id taken from the route. Each
 * time parameters are set it records the address in the page history and loads the review, showing
 * a loading text until it arrives. Fields are shown as a definition list, the review text is
 * sanitized before it is rendered as markup, and a BackToList component leads back to reviews/.
 */
using System.Globalization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages.Reviews
{
    /// <summary>
    /// One review, read-only, as the administrator's list opens it.
    /// </summary>
    [Authorize(Roles = "Administrator")]
    [Route("/reviews/details/{id:int}")]
    public class Details : ComponentBase
    {
        [Inject]
        private IReviewService ReviewService { get; set; }
        [Inject]
        public NavigationManager navigationManager { get; set; }
        [Inject]
        private PageHistoryState pageHistoryState { get; set; }

        [Parameter]
        public int id { get; set; }

        private ReviewVM review;

        /// <summary>
        /// OnParametersSetAsync runs again when the route id changes on the same page instance, so
        /// moving from one review to another reloads the data.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            review = await ReviewService.GetReview(id);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h3>Anmeldelse</h3>");
            // Rendering happens before the load finishes, so a null review shows only the loading
            // text.
            if (review == null)
            {
                builder.AddMarkupContent(1, "<p>Loading Data...</p>");
                return;
            }

            builder.OpenElement(2, "dl");
            AddEntry(builder, 3, "Institution", review.Institution?.Name);
            AddEntry(builder, 4, "Titel", review.Title);
            // A missing rating or grade gives null, which renders an empty entry.
            AddEntry(builder, 5, "Stjerner", review.Rating?.Grade?.ToString());
            // The date is written as four-digit year, month and day joined by hyphens.
            AddEntry(builder, 6, "Publiseret", review.DatePosted?.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("da-DK")));
            builder.OpenElement(7, "dt");
            builder.AddContent(8, "Anmeldelse");
            builder.CloseElement();
            builder.OpenElement(9, "dd");
            // The user-written html is sanitized and then rendered as markup, and a missing
            // comment becomes an empty string first.
            builder.AddContent(10, SafeHtml.Markup(review.Comment?.ReviewCommentary));
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<BackToList>(11);
            builder.AddComponentParameter(12, "Target", "reviews/");
            builder.CloseComponent();
        }

        /// <summary>
        /// Writes a label and value pair in its own region, so every entry can use sequence numbers
        /// 0 to 3.
        /// </summary>
        private static void AddEntry(RenderTreeBuilder builder, int sequence, string label, string value)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "dt");
            builder.AddContent(1, label);
            builder.CloseElement();
            builder.OpenElement(2, "dd");
            builder.AddContent(3, value);
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
