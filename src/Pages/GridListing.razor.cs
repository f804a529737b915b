/*
 * A Blazor page at /gridlisting that lists reviews as cards in a grid, with a sidebar of date,
 * sort and star filters and an institution typeahead. Its markup is built by hand in
 * BuildRenderTree. On the first render, OnAfterRenderAsync calls LoadDataAsync, which fetches
 * through GetReviews and sorts newest first. The radio groups route through HandleDateChange,
 * HandleSortChange and HandleStarChange. Date choices refetch, sort choices reorder the list in
 * memory, and star choices reload and then narrow the list in FilterByRating. ReviewList,
 * fromDate, sortOrder, selectedInstitution and the selected* strings are shared by all handlers
 * and read on every render.
 */
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Helpers;
using Microsoft.AspNetCore.Components;
using veltaren.dk.BlazorUI.Models.Review;
using Microsoft.JSInterop;
using System.Collections.Generic;
using veltaren.dk.BlazorUI.Shared;
using Blazored.Toast.Services;
using veltaren.dk.BlazorUI.Models.Institution;
using Microsoft.AspNetCore.Components.Web;
using Blazored.Typeahead;
using System.Linq.Expressions;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Layout.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// The page's markup comes from the BuildRenderTree override below, not from a template.
    /// </summary>
    [Route("/gridlisting")]
    public class GridListing : ComponentBase
    {
        #region Fields

        /// <summary>
        /// Set to true once the first load in OnAfterRenderAsync finishes and read straight after
        /// that; no other method reads it.
        /// </summary>
        private bool isDataLoaded;
        /// <summary>
        /// Each of the six rating fields holds its own star value while that star filter is chosen
        /// and null otherwise. FilterByRating treats all six being null as "no star filter" and
        /// reloads instead of filtering.
        /// </summary>
        private int? fiveRatingValue;
        private int? fourRatingValue;
        private int? threeRatingValue;
        private int? twoRatingValue;
        private int? oneRatingValue;
        private int? zeroRatingValue;
        /// <summary>
        /// A null value means reviews of all institutions. It is set by the typeahead, passed back
        /// to it as Value, and checked by GetReviews on every reload.
        /// </summary>
        private InstitutionVM selectedInstitution;
        /// <summary>
        /// Each selected* string holds the value of the checked radio in its group. The render
        /// marks a radio checked by comparing against these, so setting one to null unchecks its
        /// whole group on the next render.
        /// </summary>
        private string selectedDate;
        private string selectedSort;
        private string selectedStar;

        /// <summary>
        /// The list currently shown, and its Count is the result number in the heading. Loads
        /// replace it, while sorting, star filtering and institution changes overwrite or refill
        /// it.
        /// </summary>
        private List<ReviewVM> ReviewList = new List<ReviewVM>();
        /// <summary>
        /// Passed as the first argument to GetReviewList. The per-institution path in GetReviews
        /// does not use it.
        /// </summary>
        private int retriveNo = 19;
        /// <summary>
        /// Lower bound on DatePosted for every load, five years before the page was created by
        /// default. The date filters move it to 30 or 7 days back.
        /// </summary>
        private DateTime fromDate = DateTime.Now.AddYears(-5);
        /// <summary>
        /// Passed on to GetReviewList. LoadDataAsync always ends in ReviewOrderDesc, which sets it
        /// back to true.
        /// </summary>
        private bool sortOrder = true;
        /// <summary>
        /// True until the first load completes; while true, an empty list renders the spinner
        /// instead of the no-results text.
        /// </summary>
        private bool displaySpinner = true;
        #endregion

        #region Inject values

        [Inject]
        public IReviewService reviewService { get; set; }

        [Inject]
        private NavigationManager navManager { get; set; }

        /// <summary>
        /// Receives the current URI in OnInitializedAsync.
        /// </summary>
        [Inject]
        public PageHistoryState pageHistoryState { get; set; }

        [Inject]
        public NavigationManager navigationManager { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private IToastService toastService { get; set; }

        [Inject]
        private IInstitutionService InstitutionService { get; set; }
        #endregion

        #region FilterMethods
        /// <summary>
        /// Bound through an Action, so Blazor cannot await this handler and its automatic re-render
        /// runs before the loads finish. The result shows because the called methods call
        /// StateHasChanged themselves. A value other than all, month or week only updates
        /// selectedDate.
        /// </summary>
        private async void HandleDateChange(ChangeEventArgs e)
        {
            // e.Value is the radio's value attribute, one of the fixed lowercase ids passed to
            // RenderRadioOption.
            selectedDate = e.Value.ToString(); // Update the selected value
            if (selectedDate?.ToLower().Trim() == "all")
                await ReviewGetAll();

            else if (selectedDate?.ToLower().Trim() == "month")
                await ReviewOrderLastMonth();

            else if (selectedDate?.ToLower().Trim() == "week")
                await ReviewOrderLastWeek();
        }

        /// <summary>
        /// Sorting only reorders the reviews already in memory; nothing is fetched again.
        /// </summary>
        private async void HandleSortChange(ChangeEventArgs e)
        {
            selectedSort = e.Value.ToString(); // Update the selected value

            if (selectedSort?.ToLower().Trim() == "latest")
                await ReviewOrderDesc();

            else if (selectedSort?.ToLower().Trim() == "oldest")
                await ReviewOrderAsc();
        }

        /// <summary>
        /// Maps the star radio's value to its handler. Each handler first resets and reloads, so
        /// the star filter always starts from the unfiltered list.
        /// </summary>
        private async void HandleStarChange(ChangeEventArgs e)
        {
            selectedStar = e.Value.ToString(); // Update the selected value

            if (selectedStar?.ToLower().Trim() == "allstars")
                await HandleAllRadioChange();

            else if (selectedStar?.ToLower().Trim() == "fivestars")
                await HandleFiveRadioChange();

            else if (selectedStar?.ToLower().Trim() == "fourstars")
                await HandleFourRadioChange();

            else if (selectedStar?.ToLower().Trim() == "threestars")
                await HandleThreeRadioChange();

            else if (selectedStar?.ToLower().Trim() == "twostars")
                await HandleTwoRadioChange();

            else if (selectedStar?.ToLower().Trim() == "onestar")
                await HandleOneRadioChange();

            else if (selectedStar?.ToLower().Trim() == "zerostars")
                await HandleZeroRadioChange();
        }

        /// <summary>
        /// Runs from the reset button and after an institution change. It clears all three radio
        /// groups and restores the five-year window and sortOrder true. ResetRadioBtns then reloads
        /// through FilterByRating with no star filter. Callers do not await it, so their following
        /// StateHasChanged runs before the reload ends, and the reload's own StateHasChanged shows
        /// the final list.
        /// </summary>
        private async void ResetRadioBtnSelections()
        {
            selectedDate = null;
            selectedSort = null;
            selectedStar = null;
            fromDate = DateTime.Now.AddYears(-5);
            sortOrder = true;
            await ResetRadioBtns();
        }
        #endregion


        /// <summary>
        /// Add the page to history state.
        /// </summary>
        /// <returns></returns>
        protected override async Task OnInitializedAsync()
        {
            // Add the current page URL to history
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// Load the gridlisting after the first render - hide the spinner when the data is loaded.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Loading only after the first render lets the page paint the spinner first. Later
            // renders never reload.
            if (firstRender)
            {
                // The first load uses the field defaults: retriveNo, a five-year window and
                // sortOrder true.
                await LoadDataAsync(retriveNo, fromDate, sortOrder);
                // Set the flag to indicate that the data is loaded
                isDataLoaded = true;

                // Trigger a re-render if the data is loaded
                if (isDataLoaded)
                {
                    // Clearing the spinner flag makes an empty result show the no-results text.
                    // StateHasChanged is needed because OnAfterRenderAsync does not re-render by
                    // itself.
                    displaySpinner = false;
                    StateHasChanged();
                }
            }
        }

        /// <summary>
        /// Load the reviews from reviewservice, newest first
        /// </summary>
        /// <param name="retriveNo"></param>
        /// <param name="fromDate"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        private async Task LoadDataAsync(int retriveNo, DateTime fromDate, bool sortOrder)
        {
            // Load data here
            ReviewList = await GetReviews(retriveNo, fromDate, sortOrder);

            // Newest-first order is applied after every load, whatever sortOrder was passed in,
            // and this also sets sortOrder back to true.
            await ReviewOrderDesc();
        }

        /// <summary>
        /// The reviews of the selected institution from the date, else the reviews of all institutions
        /// </summary>
        private async Task<List<ReviewVM>> GetReviews(int retriveNo, DateTime fromDate, bool sortOrder)
        {
            // Without an institution, the service is asked for the list directly with the count,
            // date bound and sortOrder.
            if (selectedInstitution == null)
                return await reviewService.GetReviewList(retriveNo, fromDate, sortOrder);

            // With an institution, all its reviews are fetched and the date bound is applied
            // locally; retriveNo and sortOrder play no part. DatePosted is nullable, and a lifted
            // >= on null is false, so reviews with no posted date are dropped here.
            var reviews = await reviewService.GetReviewsWithDetailsByInstitution(selectedInstitution.Id);
            return reviews.Where(r => r.DatePosted >= fromDate).ToList();
        }

        #region Review Filter methods

        /// <summary>
        /// ALL descending review
        /// </summary>
        /// <returns></returns>
        private async Task ReviewGetAll()
        {
            // Restores the default five-year window before reloading, undoing a month or week
            // choice.
            sortOrder = true;
            fromDate = DateTime.Now.AddYears(-5);

            await LoadDataAsync(retriveNo, fromDate, sortOrder);
        }

        /// <summary>
        /// Newest reviews first - by posted date (Newest first)
        /// </summary>
        /// <returns></returns>
        private async Task ReviewOrderDesc()
        {
            sortOrder = true;

            // OrderByDescending is stable, so reviews with equal DatePosted keep their earlier
            // relative order.
            ReviewList = ReviewList.OrderByDescending(r => r.DatePosted).ToList();
            StateHasChanged();
        }

        /// <summary>
        /// Oldest reviews first - by posted date
        /// </summary>
        /// <returns></returns>
        private async Task ReviewOrderAsc()
        {
            // Like ReviewOrderDesc but ascending. The order holds only until the next load, which
            // re-sorts newest first.
            sortOrder = false;
            ReviewList = ReviewList.OrderBy(r => r.DatePosted).ToList();
            StateHasChanged();
        }

        /// <summary>
        /// Filter reviews from last 7 days
        /// </summary>
        private async Task ReviewOrderLastWeek()
        {
            sortOrder = true;
            // For example, opened at noon on a given day, only reviews posted at or after noon
            // seven days earlier remain.
            fromDate = DateTime.Now.AddDays(-7);

            await LoadDataAsync(retriveNo, fromDate, sortOrder);
            // ReviewOrderDesc inside LoadDataAsync has already called StateHasChanged; this is a
            // second request for the same state.
            StateHasChanged();
        }

        /// <summary>
        /// Filter reviews from last month (30 days)
        /// </summary>
        private async Task ReviewOrderLastMonth()
        {
            // The false set here is replaced by true when LoadDataAsync ends in ReviewOrderDesc,
            // so this list also ends newest first.
            sortOrder = false;
            fromDate = DateTime.Now.AddDays(-30);

            await LoadDataAsync(retriveNo, fromDate, sortOrder);
            StateHasChanged();
        }
        #endregion

        #region Star filter methods.
        /// <summary>
        /// ResetRadioBtns already reloads through FilterByRating. LoadDataAsync then loads again
        /// and applies newest-first order.
        /// </summary>
        private async Task HandleAllRadioChange()
        {
            await ResetRadioBtns();
            await LoadDataAsync(retriveNo, fromDate, sortOrder);
        }

        /// <summary>
        /// Each star handler resets first, which reloads the unfiltered list, then sets one field
        /// and filters. So choosing 4 after 5 filters the full list, not the five-star subset.
        /// </summary>
        private async Task HandleFiveRadioChange()
        {
            await ResetRadioBtns();

            fiveRatingValue = 5; //Selected value
            await FilterByRating();
        }

        private async Task HandleFourRadioChange()
        {
            await ResetRadioBtns();

            fourRatingValue = 4; //Selected value
            await FilterByRating();
        }

        private async Task HandleThreeRadioChange()
        {
            await ResetRadioBtns();

            threeRatingValue = 3; //Selected value
            await FilterByRating();
        }

        private async Task HandleTwoRadioChange()
        {
            await ResetRadioBtns();

            twoRatingValue = 2; //Selected value
            await FilterByRating();
        }

        private async Task HandleOneRadioChange()
        {
            await ResetRadioBtns();

            oneRatingValue = 1; //Selected value
            await FilterByRating();
        }

        private async Task HandleZeroRadioChange()
        {
            await ResetRadioBtns();

            // Zero is non-null, so it counts as a selection in FilterByRating like the other
            // values.
            zeroRatingValue = 0; //Selected value
            await FilterByRating();
        }

        /// <summary>
        /// With all six fields null, the FilterByRating call below takes its reload branch.
        /// </summary>
        private async Task ResetRadioBtns()
        {
            fiveRatingValue = null;
            fourRatingValue = null;
            threeRatingValue = null;
            twoRatingValue = null;
            oneRatingValue = null;
            zeroRatingValue = null;

            await FilterByRating();
        }

        private async Task FilterByRating()
        {
            // Through the handlers, at most one entry is non-null at a time.
            List<int?> ratingValues = new List<int?> { fiveRatingValue, fourRatingValue, threeRatingValue, twoRatingValue, oneRatingValue, zeroRatingValue };


            // With no star chosen, the list is refetched for the current institution and date
            // window. It keeps the order GetReviews returns, without ReviewOrderDesc.
            if (ratingValues.All(value => value == null))
            {
                ReviewList = await GetReviews(retriveNo, fromDate, sortOrder); // Load all reviews of the chosen institution and dates
                StateHasChanged();
                return;
            }

            List<ReviewVM> FilteredRatingList = new List<ReviewVM>();

            // Keeps reviews whose grade matches an entry and preserves their order. For example,
            // with fiveRatingValue 5 and the rest null, a grade-5 review is kept and a grade-3 one
            // is dropped.
            foreach (var review in ReviewList)
            {
                if (ratingValues.Contains(review.Rating.Grade))
                {
                    FilteredRatingList.Add(review);
                }
            }

            // The filter works on ReviewList as it stands, so it narrows whatever the reset's
            // reload produced.
            ReviewList = FilteredRatingList;

            StateHasChanged();
            StateHasChanged();
        }
        #endregion

        #region typeaheadlist (autocomplete)

        /// <summary>
        /// Blank input returns an empty list without calling the service. The typeahead also waits
        /// for two characters because of MinimumLength.
        /// </summary>
        protected async Task<IEnumerable<InstitutionVM>> SearchInstitutions(string searchText)
        {
            if (string.IsNullOrWhiteSpace(searchText))
            {
                return new List<InstitutionVM>();
            }
            else
            {
                return await InstitutionService.SearchInstitutions(searchText);
            }
        }

        /// <summary>
        /// The typeahead passes null when its clear button is used, which DisableClear false
        /// allows.
        /// </summary>
        private async Task SelectedInstitutionResultChanged(InstitutionVM selectedDdlInstitution)
        {
            if (selectedDdlInstitution == null)
            {
                ReviewList.Clear();
                selectedInstitution = null;

                // Reloads all institutions with the current window and order.
                // ResetRadioBtnSelections then reloads again with the five-year default.
                await LoadDataAsync(retriveNo, fromDate, sortOrder);
                ResetRadioBtnSelections();
                StateHasChanged();
            }
            else
            {
                selectedInstitution = selectedDdlInstitution;

                // The institution's reviews are shown first without any date bound. The
                // ResetRadioBtnSelections call below then replaces them with a reload through
                // GetReviews, which applies the five-year window.
                var review = await reviewService.GetReviewsWithDetailsByInstitution(selectedInstitution.Id);
                // Clear the existing ReviewList
                ReviewList.Clear();

                // Add the new items to the ReviewList
                ReviewList.AddRange(review);

                ResetRadioBtnSelections();
                StateHasChanged();
            }
        }

        #endregion

        /// <summary>
        /// Navigates to the site root without forcing a full page load and without replacing the
        /// history entry.
        /// </summary>
        private void BackToList()
        {
            navigationManager.NavigateTo("/", false, false);
        }

        #region Layout

        /// <summary>
        /// Builds main with a results header (count and typeahead) and a mobile search block, then
        /// a row with the filter sidebar and the review cards. Sequence numbers are constant
        /// literals so Blazor's diff can match frames between renders. Inside the card loop the
        /// same numbers repeat for every review.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");

            // Result count and institution search
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "id", "results");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "row justify-content-between");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "col-lg-3 col-md-4 col-10");
            builder.OpenElement(9, "h1");
            builder.OpenElement(10, "strong");
            // The count follows ReviewList after any filters, including star filtering.
            builder.AddContent(11, ReviewList.Count);
            builder.CloseElement();
            builder.AddContent(12, " resultater ");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "col-xl-5 col-md-6 col-2");
            builder.AddMarkupContent(15, "<a href=\"#0\" class=\"search_mob btn_search_mobile\"></a> ");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "row g-0 custom-search-input-2 inner");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "col-lg-11");
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "form-group");
            // Value, ValueChanged and ValueExpression together are what @bind-Value expands to. A
            // selection or a clear reaches SelectedInstitutionResultChanged, and at most seven
            // suggestions are shown.
            builder.OpenComponent<BlazoredTypeahead<InstitutionVM, InstitutionVM>>(22);
            builder.AddComponentParameter(23, "SearchMethod", new Func<string, Task<IEnumerable<InstitutionVM>>>(SearchInstitutions));
            builder.AddComponentParameter(24, "Value", selectedInstitution);
            builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<InstitutionVM>(this, SelectedInstitutionResultChanged));
            builder.AddComponentParameter(26, "ValueExpression", (Expression<Func<InstitutionVM>>)(() => selectedInstitution));
            builder.AddComponentParameter(27, "MaximumSuggestions", 7);
            builder.AddComponentParameter(28, "MinimumLength", 2);
            builder.AddComponentParameter(29, "DisableClear", false);
            builder.AddComponentParameter(30, "placeholder", "Søg efter institution...");
            builder.AddComponentParameter(31, "tabindex", "1");
            // The selected and result templates differ only in the CSS class passed to
            // RenderInstitutionName.
            builder.AddComponentParameter(32, "SelectedTemplate", (RenderFragment<InstitutionVM>)(institution => fragmentBuilder =>
                RenderInstitutionName(fragmentBuilder, "blazored-typeahead-selected", institution)));
            builder.AddComponentParameter(33, "ResultTemplate", (RenderFragment<InstitutionVM>)(institution => fragmentBuilder =>
                RenderInstitutionName(fragmentBuilder, "blazored-typeahead-result", institution)));
            // The not-found template ignores the search text and emits fixed markup with a link to
            // institution creation.
            builder.AddComponentParameter(34, "NotFoundTemplate", (RenderFragment<string>)(searchText => fragmentBuilder =>
                fragmentBuilder.AddMarkupContent(0, "<b style=\"color: maroon;\">Desværre der var ingen resultater. <br>Du kan <a href=\"/institutions/create/\">oprette institutionen her</a></b>")));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            // This submit input is static markup with no handler attached.
            builder.AddMarkupContent(35, "<div class=\"col-xl-1 col-lg-1\"><input type=\"submit\" value=\"Search\"></div>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Mobile search
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "search_mob_wp");
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "custom-search-input-2");
            // The mobile search inputs are static markup with no bindings; only AllCategories is a
            // live component.
            builder.AddMarkupContent(40, "<div class=\"form-group\"><input class=\"form-control\" type=\"text\" placeholder=\"Search reviews...\">\r\n<i class=\"icon_search\"></i></div>\r\n");
            builder.AddMarkupContent(41, "<div class=\"form-group\"><input class=\"form-control\" type=\"text\" placeholder=\"Where\">\r\n<i class=\"icon_pin_alt\"></i></div>\r\n");
            builder.OpenComponent<AllCategories>(42);
            builder.CloseComponent();
            builder.AddMarkupContent(43, "\r\n<input type=\"submit\" value=\"Search\">");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "container margin_60_35");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "row");

            // Filter sidebar
            builder.OpenElement(48, "aside");
            builder.AddAttribute(49, "class", "col-lg-3");
            builder.AddAttribute(50, "id", "sidebar");
            builder.OpenElement(51, "div");
            builder.AddAttribute(52, "id", "filters_col");
            builder.AddMarkupContent(53, "<a data-bs-toggle=\"collapse\" href=\"#collapseFilters\" aria-expanded=\"false\" aria-controls=\"collapseFilters\" id=\"filters_col_bt\">Filters </a>\r\n");
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "collapse show");
            builder.AddAttribute(56, "id", "collapseFilters");

            // Date filter
            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "filter_type date_filter");
            builder.AddMarkupContent(59, "<h6>Dato</h6>\r\n");
            builder.OpenElement(60, "ul");
            builder.OpenElement(61, "li");
            // All three date radios share one name, so the browser keeps one checked. Each is
            // marked checked when selectedDate equals its value, and all report to
            // HandleDateChange.
            RenderRadioOption(builder, 62, "container_radio_date", "all", "date_filters_listing", "*", selectedDate == "all", HandleDateChange,
                "<label for=\"all\">Alle</label>\r\n<span class=\"checkmark\"></span>");
            RenderRadioOption(builder, 63, "container_radio_date", "month", "date_filters_listing", "*", selectedDate == "month", HandleDateChange,
                "<label for=\"month\">Sidste 30 dage</label>\r\n<span class=\"checkmark\"></span>");
            RenderRadioOption(builder, 64, "container_radio_date", "week", "date_filters_listing", "*", selectedDate == "week", HandleDateChange,
                "<label for=\"week\">Sidste 7 dage</label>\r\n<span class=\"checkmark\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Sort filter
            builder.OpenElement(65, "div");
            builder.AddAttribute(66, "class", "filter_type date_filter");
            builder.AddMarkupContent(67, "<h6>Sorter</h6>\r\n");
            builder.OpenElement(68, "ul");
            builder.OpenElement(69, "li");
            // The sort radios work the same way against selectedSort and HandleSortChange.
            RenderRadioOption(builder, 70, "container_radio_sort", "latest", "sort_filters_listing", "*", selectedSort == "latest", HandleSortChange,
                "<label for=\"latest\">Seneste</label>\r\n<span class=\"checkmark\"></span>");
            RenderRadioOption(builder, 71, "container_radio_sort", "oldest", "sort_filters_listing", "*", selectedSort == "oldest", HandleSortChange,
                "<label for=\"oldest\">Ældste</label>\r\n<span class=\"checkmark\"></span>");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Star filter
            builder.OpenElement(72, "div");
            builder.AddAttribute(73, "class", "filter_type date_filter");
            builder.OpenElement(74, "div");
            builder.AddAttribute(75, "class", "filter_type");
            builder.AddMarkupContent(76, "<h6>Bedømmelse</h6>\r\n");
            builder.OpenElement(77, "ul");
            // The starCount argument is the number of star icons drawn beside the label.
            // "allstars" passes 0, so it gets none. "zerostars" passes 1 with a different color,
            // so one icon appears beside "0".
            RenderStarOption(builder, 78, "allstars", ".all", "Alle stjerner", 0, "#FFC107");
            RenderStarOption(builder, 79, "fivestars", ".five", "5", 5, "#FFC107");
            RenderStarOption(builder, 80, "fourstars", ".four", "4", 4, "#FFC107");
            RenderStarOption(builder, 81, "threestars", ".three", "3", 3, "#FFC107");
            RenderStarOption(builder, 82, "twostars", ".two", "2", 2, "#FFC107");
            RenderStarOption(builder, 83, "onestar", ".one", "1", 1, "#FFC107");
            RenderStarOption(builder, 84, "zerostars", ".zero", "0", 1, "#800000");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Reset button
            builder.OpenElement(85, "ul");
            // Holds the reset button that clears every filter.
            builder.AddAttribute(86, "class", "clearfix");
            builder.AddAttribute(87, "style", "margin-bottom:0px;");
            builder.OpenElement(88, "li");
            builder.AddAttribute(89, "style", "float:right;");
            builder.OpenElement(90, "button");
            builder.AddAttribute(91, "type", "button");
            builder.AddAttribute(92, "class", "btn_1 small");
            // ResetRadioBtnSelections takes no arguments; the factory overload for a parameterless
            // Action lets it serve as a MouseEventArgs callback.
            builder.AddAttribute(93, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetRadioBtnSelections));
            builder.AddContent(94, "Nulstil");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Review cards
            builder.OpenElement(95, "div");
            builder.AddAttribute(96, "class", "col-lg-9");
            // An empty list shows the spinner only before the first load completes. After that,
            // for example for an institution with no reviews in the window, it shows the
            // no-results text.
            if (ReviewList == null || ReviewList.Count == 0)
            {
                if (displaySpinner)
                {
                    builder.AddMarkupContent(97, "<div class=\"col-sm-12\"><div style=\"text-align: center;\"><img src=\"/img/spinners/SpinnerFilledFadingBalls64.gif\" alt=\"vent venligst!\" width=\"32\" height=\"32\"></div></div>");
                }
                else
                {
                    builder.AddMarkupContent(98, "<div>\r\nDer er intet søgeresultat.\r\n</div>");
                }
            }
            else
            {
                builder.OpenElement(99, "div");
                builder.AddAttribute(100, "class", "isotope-wrapper");
                builder.OpenElement(101, "div");
                builder.AddAttribute(102, "class", "row");
                // One card per review, in the current order of ReviewList.
                foreach (var review in ReviewList)
                {
                    builder.OpenElement(103, "div");
                    builder.AddAttribute(104, "class", "col-md-6 isotope-item latest");
                    builder.OpenElement(105, "div");
                    builder.AddAttribute(106, "class", "review_listing");
                    builder.OpenElement(107, "div");
                    builder.AddAttribute(108, "class", "clearfix add_bottom_15");
                    builder.AddMarkupContent(109, "<figure><img src=\"/img/avatar1.jpg\" alt></figure>\r\n");

                    builder.OpenElement(110, "span");
                    builder.AddAttribute(111, "class", "rating");
                    // The grade sets the filled stars, and the following loops pad to five icons.
                    int grade = (int)review?.Rating?.Grade;
                    // Grade 0 draws one red star, and the empty-star loop then starts at 1, giving
                    // 1 red and 4 empty. Grade 3 gives 3 filled and 2 empty.
                    if (grade == 0)
                    {
                        builder.AddMarkupContent(112, "<i class=\"icon_star red\"></i>");
                    }
                    for (int star = 0; star < grade; star++)
                    {
                        builder.AddMarkupContent(113, "<i class=\"icon_star\"></i>");
                    }
                    // Math.Max keeps the red star of grade 0 from being followed by five empty
                    // ones. A grade of 5 or more adds no empty stars.
                    for (int star = Math.Max(grade, 1); star < 5; star++)
                    {
                        builder.AddMarkupContent(114, "<i class=\"icon_star empty\"></i>");
                    }
                    builder.CloseElement();

                    builder.OpenElement(115, "small");
                    builder.AddContent(116, review?.Category.Name);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(117, "h3");
                    builder.OpenElement(118, "strong");
                    builder.AddContent(119, review?.Contributor?.FirstName);
                    builder.CloseElement();
                    builder.AddContent(120, " reviewer af ");
                    builder.OpenElement(121, "a");
                    // Links to the institution's review page by its Id.
                    builder.AddAttribute(122, "href", "/institution/reviewspage/" + review.Institution.Id.ToString());
                    builder.AddContent(123, review?.Institution?.Name);
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.OpenElement(124, "h4");
                    builder.AddContent(125, review?.Title);
                    builder.CloseElement();

                    builder.OpenElement(126, "span");
                    builder.AddAttribute(127, "style", "font-size:smaller");
                    builder.AddMarkupContent(128, "\r\nAnsøgnings-/interviewdato: ");
                    // Cast to object so AddContent's object overload renders the value as text.
                    builder.AddContent(129, (object)review?.YearForJobInterview);
                    builder.CloseElement();

                    builder.OpenElement(130, "p");
                    // Commentary longer than 120 characters is cut. For example, a 200-character
                    // text shows its first 120 characters followed by "...".
                    if (review != null && review.Comment?.ReviewCommentary.Length > 120)
                    {
                        builder.AddContent(131, SafeHtml.Markup(review?.Comment?.ReviewCommentary?.Substring(0, 120) + "..."));
                    }
                    else
                    {
                        builder.AddContent(132, SafeHtml.Markup(review?.Comment?.ReviewCommentary));
                    }
                    builder.CloseElement();

                    builder.OpenElement(133, "ul");
                    builder.AddAttribute(134, "class", "clearfix");
                    builder.OpenElement(135, "li");
                    builder.OpenElement(136, "small");
                    builder.AddMarkupContent(137, "\r\nPubliseret: ");
                    // Formatted as year-month-day in the da-DK culture. A null DatePosted gives
                    // null content, so nothing is rendered after the label.
                    builder.AddContent(138, review?.DatePosted?.ToString("yyyy-MM-dd", CultureInfo.GetCultureInfo("da-DK")));
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(139, "li");
                    builder.OpenElement(140, "a");
                    // Links to the single-review page by the review's Id.
                    builder.AddAttribute(141, "href", "/institution/reviewspagesingle/" + review.Id.ToString());
                    builder.AddAttribute(142, "class", "btn_1 small");
                    builder.AddContent(143, "Read review");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Runs inside the typeahead's own fragment builder, so its sequence numbers start at 0
        /// independently of the page.
        /// </summary>
        private void RenderInstitutionName(RenderTreeBuilder builder, string cssClass, InstitutionVM institution)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", cssClass);
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "class", "search-gridlisting");
            builder.AddContent(4, institution.Name);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// OpenRegion gives the inner frames their own sequence space, so every call can reuse 0 to
        /// 10 while the outer sequence number tells calls apart. Blazor omits the checked attribute
        /// when isChecked is false, which is how a null selection leaves the whole group unchecked.
        /// </summary>
        private void RenderRadioOption(RenderTreeBuilder builder, int sequence, string labelClass, string value, string groupName, string dataFilter, bool isChecked, Action<ChangeEventArgs> onChange, string labelMarkup)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "class", labelClass);
            builder.OpenElement(2, "input");
            builder.AddAttribute(3, "type", "radio");
            builder.AddAttribute(4, "id", value);
            builder.AddAttribute(5, "name", groupName);
            builder.AddAttribute(6, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, onChange));
            builder.AddAttribute(7, "checked", isChecked);
            builder.AddAttribute(8, "value", value);
            builder.AddAttribute(9, "data-filter", dataFilter);
            builder.CloseElement();
            builder.AddMarkupContent(10, labelMarkup);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Builds the label markup by appending one colored star icon per starCount. It then wraps
        /// the radio in an li inside its own region, so its inner sequence numbers restart at 0.
        /// </summary>
        private void RenderStarOption(RenderTreeBuilder builder, int sequence, string value, string dataFilter, string label, int starCount, string starColor)
        {
            var labelMarkup = "<label for=\"" + value + "\">" + label + "</label>\r\n<span class=\"checkmark\"></span>";
            for (int star = 0; star < starCount; star++)
            {
                labelMarkup += "\r\n<i class=\"icon_star\" style=\"color:" + starColor + "\"></i>";
            }

            builder.OpenRegion(sequence);
            builder.OpenElement(0, "li");
            RenderRadioOption(builder, 1, "container_radio_star", value, "stars_filters_listing", dataFilter, selectedStar == value, HandleStarChange, labelMarkup);
            builder.CloseElement();
            builder.CloseRegion();
        }
        #endregion
    }
}
