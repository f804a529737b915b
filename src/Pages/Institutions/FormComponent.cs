/*
 * Builds an institution edit form in code: an EditForm bound to the Institution parameter holds a
 * data-annotation validator, a validation summary, a fieldset of seven inputs and, unless
 * Disabled, a submit button. Each input is made by BuildField from a getter expression and a
 * setter, so one expression drives the shown value, the field identity for validation and the
 * validation message. A valid submit raises OnValidSubmit, and the parent then reads the edited
 * Institution.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using veltaren.dk.BlazorUI.Models.Institution;

namespace veltaren.dk.BlazorUI.Pages.Institutions
{
    /// <summary>
    /// The institution form of Details and Edit: read-only when Disabled, otherwise validated and
    /// sent with the ButtonText button.
    /// </summary>
    public class FormComponent : ComponentBase
    {
        /// <summary>
        /// The form edits this object in place through the setters given to BuildField, so the
        /// parent sees changes without a copy being returned.
        /// </summary>
        [Parameter] public InstitutionVM Institution { get; set; }
        [Parameter] public bool Disabled { get; set; }
        /// <summary>
        /// Defaults to the Danish word for save when the parent passes no text.
        /// </summary>
        [Parameter] public string ButtonText { get; set; } = "Gem";
        [Parameter] public EventCallback OnValidSubmit { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "Model", Institution);
            // EditForm expects a callback taking an EditContext; this wraps the parameterless
            // OnValidSubmit and drops the context.
            builder.AddComponentParameter(2, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, () => OnValidSubmit.InvokeAsync()));
            // The EditContext argument is ignored; the method group converts to a RenderFragment,
            // so the same content is built for every render.
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment<EditContext>)(context => BuildFormContent));
            builder.CloseComponent();
        }

        private void BuildFormContent(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<ValidationSummary>(1);
            builder.CloseComponent();

            builder.OpenElement(2, "fieldset");
            // Blazor leaves out a boolean attribute whose value is false, so every input is
            // editable when Disabled is false and greyed out when it is true.
            builder.AddAttribute(3, "disabled", Disabled);
            BuildField<InputText, string>(builder, 4, "Name", "Navn", () => Institution.Name, value => Institution.Name = value);
            // The id and label read Cvr while the bound property is CVR; the id only links the
            // label to its input.
            BuildField<InputText, string>(builder, 5, "Cvr", "Cvr", () => Institution.CVR, value => Institution.CVR = value);
            BuildField<InputText, string>(builder, 6, "Address", "Adresse", () => Institution.Address, value => Institution.Address = value);
            BuildField<InputText, string>(builder, 7, "City", "By", () => Institution.City, value => Institution.City = value);
            // PostalCode is an int, so it uses InputNumber of int, and text that does not parse as
            // a number is reported as a validation error.
            BuildField<InputNumber<int>, int>(builder, 8, "PostalCode", "Post nr.", () => Institution.PostalCode, value => Institution.PostalCode = value);
            BuildField<InputText, string>(builder, 9, "Website", "Website", () => Institution.Website, value => Institution.Website = value);
            BuildField<InputTextArea, string>(builder, 10, "Description", "Beskrivelse", () => Institution.Description, value => Institution.Description = value);
            builder.CloseElement();

            // The button is the only way to submit, so a disabled form can be shown but not sent.
            if (!Disabled)
            {
                builder.OpenElement(11, "button");
                builder.AddAttribute(12, "type", "submit");
                builder.AddAttribute(13, "class", "btn btn-primary");
                builder.AddContent(14, ButtonText);
                builder.CloseElement();
            }
        }

        /// <summary>
        /// One labelled input with its validation message, in a region of its own.
        /// </summary>
        private void BuildField<TInput, TValue>(RenderTreeBuilder builder, int sequence, string id, string label,
            Expression<Func<TValue>> valueExpression, Action<TValue> setValue) where TInput : InputBase<TValue>
        {
            // A region gives each field its own sequence numbering, so the inner numbers 0 to 12
            // can repeat for all seven fields without clashing in the diff.
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "form-group");
            builder.OpenElement(2, "label");
            builder.AddAttribute(3, "for", id);
            builder.AddContent(4, label);
            builder.CloseElement();
            builder.OpenComponent<TInput>(5);
            builder.AddComponentParameter(6, "class", "form-control");
            builder.AddComponentParameter(7, "id", id);
            // The getter expression is compiled and called on each render to read the current
            // value.
            builder.AddComponentParameter(8, "Value", valueExpression.Compile()());
            // When the input changes, the setter writes the new value back into Institution.
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create(this, setValue));
            // ValueExpression tells the input and the EditContext which property this field is, so
            // validation results attach to it.
            builder.AddComponentParameter(10, "ValueExpression", valueExpression);
            builder.CloseComponent();
            builder.OpenComponent<ValidationMessage<TValue>>(11);
            // Passing the same expression lets this message show the errors for exactly this
            // property.
            builder.AddComponentParameter(12, "For", valueExpression);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseRegion();
        }
    }
}
