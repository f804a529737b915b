/*
 * Renders /notfound as an error image above a search box for looking up institutions and opening
 * one. The typeahead calls SearchInstitutions with the text the user types and draws results with
 * InstitutionTemplate. When the user picks a result, SelectedInstitutionResultChanged stores it
 * and navigates to that institution's reviews page. The selectedInstitution field is the only
 * state shared between these callbacks and the render tree.
 */
using Blazored.Typeahead;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Shared;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Pages
{
    [Route("/notfound")]
    public class NotFound : ComponentBase
    {
        [Inject] private NavigationManager navManager { get; set; }
        [Inject] private IInstitutionService InstitutionService { get; set; }
        [Inject] public PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }
        /// <summary>
        /// The current pick, read by the render tree as the typeahead's Value; a null value means
        /// nothing is selected.
        /// </summary>
        private InstitutionVM selectedInstitution;

        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// Returns the service's matches for the text the typeahead passes in.
        /// </summary>
        protected async Task<IEnumerable<InstitutionVM>> SearchInstitutions(string? searchText)
        {
            // The typeahead is configured with MinimumLength 2, so this guard mainly catches input
            // such as two spaces, returning an empty list without calling the service.
            if (string.IsNullOrWhiteSpace(searchText))
            {
                return new List<InstitutionVM>();
            }
            return await InstitutionService.SearchInstitutions(searchText);
        }

        /// <summary>
        /// Stores the pick first so the next render's Value matches it; a null pick is stored and
        /// ends the method without navigating.
        /// </summary>
        private async Task SelectedInstitutionResultChanged(InstitutionVM selectedDdlInstitution)
        {
            selectedInstitution = selectedDdlInstitution;
            if (selectedInstitution == null)
            {
                return;
            }
            // For example, an institution with Id 42 leads to /institution/reviewspage/42.
            navigationManager.NavigateTo($"/institution/reviewspage/{selectedInstitution.Id}", false, false);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.OpenElement(1, "section");
            builder.AddAttribute(2, "class", "hero_single general");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "wrapper");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "container");
            builder.OpenElement(7, "form");
            builder.AddMarkupContent(8, "<img src=\"/img/404.svg\" alt class=\"img-fluid\">");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "isotope-wrapper");
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "id", "custom-search-input");

            // Both type arguments are InstitutionVM, so search results and the bound value have
            // the same type and no conversion method is supplied.
            builder.OpenComponent<BlazoredTypeahead<InstitutionVM, InstitutionVM>>(13);
            // Wrapped in an explicit Func because a method group cannot be converted to object,
            // which is the parameter type AddAttribute takes here.
            builder.AddAttribute(14, "SearchMethod", new Func<string, Task<IEnumerable<InstitutionVM>>>(SearchInstitutions));
            builder.AddAttribute(15, "Value", selectedInstitution);
            builder.AddAttribute(16, "ValueChanged", EventCallback.Factory.Create<InstitutionVM>(this, SelectedInstitutionResultChanged));
            // Identifies selectedInstitution as the bound field for the typeahead's edit and
            // validation tracking.
            builder.AddAttribute(17, "ValueExpression", (Expression<Func<InstitutionVM>>)(() => selectedInstitution));
            // Shows at most 50 suggestions for a single search.
            builder.AddAttribute(18, "MaximumSuggestions", 50);
            builder.AddAttribute(19, "MinimumLength", 2);
            builder.AddAttribute(20, "placeholder", "Søg efter virksomheds- eller organisations navn ...");
            builder.AddAttribute(21, "tabindex", "1");
            // The selected value and each result use the same template and differ only in their
            // CSS class.
            builder.AddAttribute(22, "SelectedTemplate", InstitutionTemplate("blazored-typeahead-selected"));
            builder.AddAttribute(23, "ResultTemplate", InstitutionTemplate("blazored-typeahead-result"));
            // Ignores the search text and always shows the same message, including a link to
            // /institutions/create/.
            builder.AddAttribute(24, "NotFoundTemplate", (RenderFragment<string>)(searchText => notFound =>
                notFound.AddMarkupContent(0,
                    "<b style=\"color: maroon;\">Desværre der var ingen resultater. <br>" +
                    "Du kan <a href=\"/institutions/create/\">oprette institutionen her</a></b>")));
            builder.CloseComponent();

            // Seven closes match the seven open elements in reverse order: the search div,
            // isotope-wrapper div, form, container div, wrapper div, section and main.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Returns a fragment that closes over cssClass. Each call creates a new delegate, so every
        /// render passes fresh template instances to the typeahead.
        /// </summary>
        private static RenderFragment<InstitutionVM> InstitutionTemplate(string cssClass)
        {
            return institution => template =>
            {
                template.OpenElement(0, "div");
                template.AddAttribute(1, "class", cssClass);
                template.OpenElement(2, "h3");
                // Name and Description are added as text, so they are HTML-encoded; a null
                // Description renders nothing, leaving only the " ..." suffix.
                template.AddContent(3, institution.Name);
                template.CloseElement();
                template.OpenElement(4, "p");
                template.AddContent(5, institution.Description);
                template.AddContent(6, " ...");
                template.CloseElement();
                template.CloseElement();
            };
        }
    }
}
