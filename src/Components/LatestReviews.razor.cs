/*
 * Shows the latest reviews in a carousel. The list loads only after the first render, so that
 * render shows a spinner; LoadDataAsync asks the review service for up to five reviews from the
 * last year, and isDataLoaded is then set. From then on every after-render pass waits one second
 * and calls the page's initializeOwlCarousel script. The first such pass also clears
 * displaySpinner and calls StateHasChanged, which renders the review items and brings one more
 * pass with the same delay and script call. BuildRenderTree chooses spinner, empty message or
 * carousel from the list and displaySpinner.
 */
using Blazored.LocalStorage;
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.JSInterop;
using veltaren.dk.BlazorUI.Shared;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using veltaren.dk.BlazorUI.Models.Review;
using System.Net.NetworkInformation;
using Microsoft.AspNetCore.Components.WebAssembly.Http;
using veltaren.dk.BlazorUI.Models.Institution;

namespace veltaren.dk.BlazorUI.Components
{
    public class LatestReviews : ComponentBase
    {
        [Inject]
        private PageHistoryState PageHistoryState { get; set; }

        [Inject]
        private NavigationManager navManager { get; set; }

        [Inject]
        private IReviewService ReviewService { get; set; }

        [Inject]
        private IInstitutionService InstitutionService { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        private bool displaySpinner = true;
        private bool isDataLoaded = false;

        private InstitutionVM Institution = new InstitutionVM();
        private List<ReviewVM> LatestsReviewList = new List<ReviewVM>();

        /// <summary>
        /// Query settings passed to GetReviewList; fromDate is computed once when the component
        /// instance is created, giving a window of one year back from that moment.
        /// </summary>
        private int? retriveNo = 5;
        private DateTime? fromDate = DateTime.Now.AddYears(-1); // Fra 1 år til nu
        private bool sortOrder = true;

        [Parameter]
        public int id { get; set; }

        protected override async Task OnInitializedAsync()
        {
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                await LoadDataAsync();
                isDataLoaded = true;
            }
            
            // The first carousel call happens while the DOM still shows the spinner, because the
            // loaded list is not rendered until StateHasChanged below; the call made after that
            // re-render is the first one with review items present.
            if (isDataLoaded)
            {
                await Task.Delay(1000);
                await JSRuntime.InvokeVoidAsync("initializeOwlCarousel");
                // Re-render once, when the spinner gives way to the reviews
                if (displaySpinner)
                {
                    // Clearing the flag before StateHasChanged stops the follow-up pass from
                    // requesting yet another render, so the cycle ends after one extra render.
                    displaySpinner = false;
                    StateHasChanged();
                }

            }

        }

        private async Task LoadDataAsync()
        {
            // Reviews List
            LatestsReviewList = await ReviewService.GetReviewList(noReviewsToRetrieve: retriveNo, fromDate: fromDate, sortOrder: sortOrder);
        }


        private void BackToList()
        {
            // forceLoad false keeps navigation inside the running app rather than reloading the
            // page from the server.
            navManager.NavigateTo("/", forceLoad: false);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "bg_color_1");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container margin_60");
            builder.AddMarkupContent(4,
                "<div class=\"main_title_3\"><h2>Seneste Reviews</h2>\r\n" +
                "<p>Seneste anmeldelser af instutioner fra brugere</p></div>");

            // The spinner shows while nothing has arrived and the flag is still set; once the flag
            // is cleared, an empty or null list shows the no-results text instead.
            if (LatestsReviewList == null || LatestsReviewList.Count() == 0)
            {
                if (displaySpinner)
                {
                    builder.AddMarkupContent(5,
                        "<div class=\"col-sm-12\"><div style=\"text-align: center;\">" +
                        "<img src=\"/img/spinners/SpinnerFilledFadingBalls32.gif\" alt=\"vent venligst!\" width=\"32\" height=\"32\">" +
                        "</div></div>");
                }
                else
                {
                    builder.AddMarkupContent(6, "<div>\r\n    Der er intet søgeresultat.\r\n</div>");
                }
            }
            else
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "id", "reccomended");
                builder.AddAttribute(9, "class", "owl-carousel owl-theme");
                // The same sequence numbers repeat for every review, and each pass produces one
                // carousel item div under the container.
                foreach (var review in LatestsReviewList)
                {
                    builder.OpenElement(10, "div");
                    builder.AddAttribute(11, "class", "item");
                    builder.OpenElement(12, "div");
                    builder.AddAttribute(13, "class", "review_listing");

                    builder.OpenElement(14, "div");
                    builder.AddAttribute(15, "class", "clearfix");
                    builder.AddMarkupContent(16, "<figure><img src=\"/img/avatar1.jpg\" alt></figure>\r\n");

                    builder.OpenElement(17, "span");
                    builder.AddAttribute(18, "class", "rating");
                    // For ratings from 0 to 5 the stars always total five. A rating of 3.6 rounds
                    // to 4: four filled stars, then the empty loop runs from 4 to below 5 and adds
                    // one empty star. Math.Round rounds halves to even, so 2.5 gives two filled
                    // and three empty. A rating of 0, or a missing institution, gives one red star
                    // and four empty, because the empty loop starts at 1.
                    var roundedRating = (int)Math.Round(review?.Institution?.AverageRating ?? 0m);
                    if (roundedRating == 0)
                    {
                        builder.AddMarkupContent(19, "<i class=\"icon_star red\"></i>");
                    }
                    for (int i = 0; i < roundedRating; i++)
                    {
                        builder.AddMarkupContent(20, "<i class=\"icon_star\"></i>");
                    }
                    for (int i = Math.Max(roundedRating, 1); i < 5; i++)
                    {
                        builder.AddMarkupContent(21, "<i class=\"icon_star empty\"></i>");
                    }
                    builder.OpenElement(22, "em");
                    // Two decimals in the current culture, so 3.6 becomes 3.60.
                    builder.AddContent(23, (review?.Institution?.AverageRating ?? 0m).ToString("0.00"));
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(24, "small");
                    builder.AddContent(25, review?.Category.Name);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(26, "h3");
                    builder.OpenElement(27, "strong");
                    builder.AddContent(28, review?.Contributor?.FirstName);
                    builder.CloseElement();
                    builder.AddContent(29, " reviewer af ");
                    builder.OpenElement(30, "a");
                    // Links to the institution's reviews page, the same route the hero search
                    // navigates to.
                    builder.AddAttribute(31, "href", "/institution/reviewspage/" + review.Institution.Id);
                    builder.AddContent(32, review?.Institution?.Name);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(33, "h4");
                    builder.AddContent(34, review?.Title);
                    builder.CloseElement();

                    builder.OpenElement(35, "p");
                    // Commentary over 60 characters is cut to its first 60 characters plus "..."
                    // before going through SafeHtml.Markup; a null commentary fails the length
                    // check and takes the else branch.
                    var commentary = review?.Comment?.ReviewCommentary;
                    if (commentary?.Length > 60)
                    {
                        builder.AddContent(36, SafeHtml.Markup(commentary.Substring(0, 60) + "..."));
                    }
                    else
                    {
                        builder.AddContent(37, SafeHtml.Markup(commentary));
                    }
                    builder.CloseElement();

                    builder.OpenElement(38, "ul");
                    builder.AddAttribute(39, "class", "clearfix");
                    builder.OpenElement(40, "li");
                    builder.OpenElement(41, "small");
                    builder.AddContent(42, " Publiseret: ");
                    // Formats the date as year-month-day under the Danish culture; a null
                    // DatePosted yields null content, which renders nothing.
                    builder.AddContent(43, review?.DatePosted?.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("da-DK")));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(44, "li");
                    builder.OpenElement(45, "a");
                    builder.AddAttribute(46, "href", "/institution/reviewspagesingle/" + review.Id);
                    builder.AddAttribute(47, "class", "btn_1 small");
                    builder.AddContent(48, "Read review");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
