/*
 * Renders the home page hero block with an institution search box. Text typed into the typeahead
 * goes through SearchInstitutions to the institution service, and the returned view models fill
 * the suggestion list through ResultTemplate. Choosing a suggestion runs
 * SelectedInstitutionResultChanged, which stores the pick and navigates to that institution's
 * reviews page. The selectedInstitution field is shared by the Value parameter, the
 * ValueExpression lambda and the change handler, so all three see the same selection.
 */
using AutoMapper;
using Blazored.Typeahead;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Components
{
    public class HeroSingle : ComponentBase
    {
        [Inject]
        private NavigationManager navManager { get; set; }

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private IInstitutionService InstitutionService { get; set; }


        private InstitutionVM selectedInstitution;

        protected int selectedCategoryId;
        protected void OnCategoryChanged(ChangeEventArgs e)
        {
            // Only a value that parses as an int replaces the stored id; a non-numeric value, such
            // as an empty option, leaves the previous id in place.
            if (int.TryParse(e.Value.ToString(), out int categoryId))
            {
                selectedCategoryId = categoryId;
            }
        }

        protected async Task<IEnumerable<InstitutionVM>> SearchInstitutions(string searchText)
        {
            // Blank or whitespace-only text returns an empty list without calling the service; the
            // typeahead below also sets MinimumLength to 2.
            if (string.IsNullOrWhiteSpace(searchText)) return new List<InstitutionVM>();
            return await InstitutionService.SearchInstitutions(searchText);
        }

        private async Task SelectedInstitutionResultChanged(InstitutionVM selectedDdlInstitution)
        {
            // Storing the pick first keeps Value current for any render before navigation; for an
            // institution with Id 42 the browser goes to /institution/reviewspage/42.
            selectedInstitution = selectedDdlInstitution;
            NavigationManager.NavigateTo($"/institution/reviewspage/{selectedInstitution.Id}");

        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals so the renderer can match frames between
            // renders; the seven OpenElement calls here are balanced by the seven CloseElement
            // calls at the end.
            builder.OpenElement(0, "section");
            builder.AddAttribute(1, "class", "hero_single version_1");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "wrapper");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "container");
            builder.AddMarkupContent(6, "<h3>Anmeldelser af IT-jobinterviews!</h3>\r\n<br>\r\n");
            builder.AddMarkupContent(7,
                "<p><span class=\"hero_teaser_text_wrapper\">\r\n" +
                "    &nbsp;\r\n" +
                "    <a href=\"/about\">\r\n" +
                "        LÆS MERE\r\n" +
                "    </a>\r\n" +
                "    &nbsp;\r\n" +
                "</span></p>\r\n<br>\r\n");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "row justify-content-center");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "col-lg-7");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "container margin_60_35");
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "isotope-wrapper");

            builder.OpenComponent<BlazoredTypeahead<InstitutionVM, InstitutionVM>>(16);
            builder.AddComponentParameter(17, "SearchMethod", new Func<string, Task<IEnumerable<InstitutionVM>>>(SearchInstitutions));
            builder.AddComponentParameter(18, "Value", selectedInstitution);
            builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<InstitutionVM>(this, SelectedInstitutionResultChanged));
            // Value, ValueChanged and ValueExpression together do by hand what @bind-Value does in
            // markup; the expression points at the same field, so the component can identify which
            // value it is bound to.
            builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<InstitutionVM>>)(() => selectedInstitution));
            builder.AddComponentParameter(21, "MaximumSuggestions", 50);
            builder.AddComponentParameter(22, "MinimumLength", 2);
            builder.AddComponentParameter(23, "placeholder", "Søg efter virksomheds- eller organisations navn ...");
            builder.AddComponentParameter(24, "tabindex", "1");
            // The chosen item shows its name and full description, followed in every case by "
            // ...".
            builder.AddAttribute(25, "SelectedTemplate", (RenderFragment<InstitutionVM>)(context => templateBuilder =>
            {
                templateBuilder.OpenElement(26, "div");
                templateBuilder.AddAttribute(27, "class", "blazored-typeahead-selected");
                templateBuilder.OpenElement(28, "h3");
                templateBuilder.AddContent(29, context.Name);
                templateBuilder.CloseElement();
                templateBuilder.OpenElement(30, "p");
                templateBuilder.AddContent(31, context.Description);
                templateBuilder.AddContent(32, " ...");
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
            }));
            builder.AddAttribute(33, "ResultTemplate", (RenderFragment<InstitutionVM>)(context => templateBuilder =>
            {
                templateBuilder.OpenElement(34, "div");
                templateBuilder.AddAttribute(35, "class", "blazored-typeahead-result");
                templateBuilder.OpenElement(36, "h3");
                templateBuilder.AddContent(37, context.Name);
                templateBuilder.CloseElement();
                templateBuilder.OpenElement(38, "p");
                // Descriptions over 99 characters are cut: a 150-character text shows its first 99
                // characters plus " ...". A null description makes the lifted comparison false, so
                // the else branch adds null, which renders nothing.
                if (context?.Description?.Length > 99)
                {
                    templateBuilder.AddContent(39, context?.Description?.Substring(0, 99) + " ...");
                }
                else
                {
                    templateBuilder.AddContent(40, context.Description);
                }
                templateBuilder.CloseElement();
                templateBuilder.CloseElement();
            }));
            // Shown when the search returns no items; the search text in context is not used, and
            // the message links to the create-institution page.
            builder.AddAttribute(41, "NotFoundTemplate", (RenderFragment<string>)(context => templateBuilder =>
            {
                templateBuilder.AddMarkupContent(42,
                    "<b style=\"color: maroon;\">\r\n" +
                    "    Desværre der var ingen resultater. <br>\r\n" +
                    "    Du kan <a href=\"/institutions/create/\">oprette institutionen her</a></b>");
            }));
            builder.CloseComponent();

            // Closes, innermost first: isotope-wrapper, inner container, column, row, container,
            // wrapper, section.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
