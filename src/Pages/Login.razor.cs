/*
 * Serves /login within LoginLayout as an edit form for an email address and a password, built by
 * hand in the render tree. Initialization records the visit and creates the LoginVM that the form
 * and its inputs bind to. Each input writes its value into that model when its change event fires.
 * A submit that passes validation calls HandleLogin, which either navigates home or stores an
 * error that the next render shows above the button. The tree ends with a markup frame that holds
 * a menu script.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Layout;
using veltaren.dk.BlazorUI.Models.Authentication;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages
{
    
    /// <summary>
    /// Tells the router to render this page inside LoginLayout instead of the app's default layout.
    /// </summary>
    [Layout(typeof(LoginLayout))]
    [Route("/login")]
    public class Login : ComponentBase
    {
        [Inject] private IAuthenticationService authenticationService { get; set; }
        [Inject] private IToastService toastService { get; set; }
        [Inject] private IJSRuntime jSRuntime { get; set; }
        [Inject] public Shared.PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }

        /// <summary>
        /// Text of the most recent failed login; while it is null or empty, no alert box is
        /// rendered.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Created during initialization, which completes before the first render because nothing
        /// is awaited; EditForm requires a non-null model, and the inputs and HandleLogin all use
        /// this same instance.
        /// </summary>
        public LoginVM Model { get; set; }
        [Parameter] public string Text { get; set; }
        [Parameter] public string returnUrl { get; set; }

        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
            Model = new LoginVM();
        }


        /// <summary>
        /// EditForm invokes this only after validation passes. Because the callback is created with
        /// this page as receiver, the page re-renders once the method returns, which is what makes
        /// a newly set Message appear.
        /// </summary>
        protected async Task HandleLogin()
        {
            var authResponse = await authenticationService.AuthenticateAsync(Model.Email, Model.Password);
            // Only a value of true navigates; every other result takes the error branch.
            if (authResponse.Success == true)
            {
                navigationManager.NavigateTo("/", false, false);
            }
            else
            {
                // For example, a response message of "Invalid credentials" is displayed as "Error:
                // Invalid credentials".
                Message = $"Error: {authResponse.Message}";
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "login");
            builder.OpenElement(2, "aside");
            builder.AddMarkupContent(3, "<figure><a href=\"/\"><img src=\"/img/logo-only-blue.svg\" width=\"140\" height=\"35\" alt class=\"logo_sticky\"></a></figure>");

            builder.OpenComponent<EditForm>(4);
            builder.AddAttribute(5, "id", "loginForm");
            // Cast to object because EditForm's Model parameter is typed object; EditForm builds
            // its EditContext from this same instance.
            builder.AddAttribute(6, "Model", (object)Model);
            // Adapts the parameterless HandleLogin to the EditContext callback that OnValidSubmit
            // expects; passing this makes the page the receiver that is re-rendered afterwards.
            builder.AddAttribute(7, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleLogin));
            // The EditContext argument is ignored; BuildLoginForm writes into the fragment's own
            // builder, which is why its sequence numbers start again at 0.
            builder.AddAttribute(8, "ChildContent", (RenderFragment<EditContext>)(context => form => BuildLoginForm(form)));
            builder.CloseComponent();

            builder.AddMarkupContent(9, "<div class=\"copy\">©2024 VeltaRen.dk</div>");
            // The two closes end the aside and then the login div, in reverse of the order they
            // were opened.
            builder.CloseElement();
            builder.CloseElement();

            // The script is inserted as raw markup after the login container, as the last frame of
            // the outer tree.
            builder.AddMarkupContent(10, MenuScript);
        }

        /// <summary>
        /// Runs each time EditForm renders its child content. Sequence numbers are literals in
        /// source order, and the conditional alert keeps 33–35 whether or not it is present, so the
        /// frames after it keep stable numbers.
        /// </summary>
        private void BuildLoginForm(RenderTreeBuilder form)
        {
            // Attaches attribute-based validation of LoginVM to the form's EditContext; without it
            // the model has no validator and every submit counts as valid.
            form.OpenComponent<DataAnnotationsValidator>(0);
            form.CloseComponent();
            // Lists every current validation message for the model at the top of the form.
            form.OpenComponent<ValidationSummary>(1);
            form.CloseComponent();
            form.AddMarkupContent(2, "<div class=\"divider\"><span>&nbsp;</span></div>");

            form.OpenElement(3, "div");
            form.AddAttribute(4, "class", "form-group");
            form.OpenComponent<InputText>(5);
            // The type, class, name, id and placeholder attributes are not InputText parameters,
            // so they are passed through to the rendered input element.
            form.AddAttribute(6, "type", "email");
            form.AddAttribute(7, "class", "form-control");
            form.AddAttribute(8, "name", "email");
            form.AddAttribute(9, "id", "email");
            form.AddAttribute(10, "placeholder", "Email");
            form.AddAttribute(11, "Value", Model.Email);
            // Writes the new text into the model when the input's change event fires; the value is
            // not written on each keystroke.
            form.AddAttribute(12, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Model.Email = value));
            // InputText needs this expression to identify which model field it edits and
            // validates; without it the component throws when it is given its parameters.
            form.AddAttribute(13, "ValueExpression", (Expression<Func<string>>)(() => Model.Email));
            form.CloseComponent();
            form.AddMarkupContent(14, "<i class=\"icon_mail_alt\"></i>");
            form.OpenComponent<ValidationMessage<string>>(15);
            // Uses the same Model.Email expression, so only messages keyed to the email field
            // appear here.
            form.AddAttribute(16, "For", (Expression<Func<string>>)(() => Model.Email));
            form.CloseComponent();
            form.CloseElement();

            form.OpenElement(17, "div");
            form.AddAttribute(18, "class", "form-group");
            form.AddMarkupContent(19, "<i class=\"icon_lock_alt\"></i>");
            form.OpenComponent<InputText>(20);
            form.AddAttribute(21, "type", "password");
            form.AddAttribute(22, "class", "form-control");
            form.AddAttribute(23, "name", "password");
            form.AddAttribute(24, "id", "password");
            form.AddAttribute(25, "placeholder", "Password");
            form.AddAttribute(26, "Value", Model.Password);
            form.AddAttribute(27, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Model.Password = value));
            form.AddAttribute(28, "ValueExpression", (Expression<Func<string>>)(() => Model.Password));
            form.CloseComponent();
            form.AddMarkupContent(29, "<i class=\"icon_lock_alt\"></i>");
            form.OpenComponent<ValidationMessage<string>>(30);
            form.AddAttribute(31, "For", (Expression<Func<string>>)(() => Model.Password));
            form.CloseComponent();
            form.CloseElement();

            // Static markup: the checkbox is not bound to the model, and the link leads to
            // /forgotpassword.
            form.AddMarkupContent(32,
                "<div class=\"clearfix add_bottom_30\">" +
                "<div class=\"checkboxes float-start\"><label class=\"container_check\">Husk mig" +
                "<input type=\"checkbox\"><span class=\"checkmark\"></span></label></div>" +
                "<div class=\"float-end mt-1\"><strong><a id=\"forgot\" href=\"/forgotpassword\">Glemt Password?</a></strong></div>" +
                "</div>");

            // The alert is shown only after a failed login has set Message; AddContent
            // HTML-encodes the text, so the service's message cannot inject markup.
            if (!string.IsNullOrEmpty(Message))
            {
                form.OpenElement(33, "div");
                form.AddAttribute(34, "class", "alert alert-danger");
                form.AddContent(35, Message);
                form.CloseElement();
            }

            // A plain submit button inside the form triggers EditForm's submit, which runs
            // validation and calls HandleLogin only if it passes.
            form.AddMarkupContent(36, "<button type=\"submit\" value=\"Login\" class=\"btn_1 rounded full-width\">Login</button>");
            form.AddMarkupContent(37, "<div class=\"text-center add_top_10\">Har du ikke en konto?<strong><a href=\"/register\"> Opret konto!</a></strong></div>");
        }

        /// <summary>
        /// Verbatim string with doubled quotes. The script uses jQuery and the mmenu plugin,
        /// expects elements matching nav#menu and #hamburger, and adds or removes the is-active
        /// class 100 ms after the menu finishes opening or closing.
        /// </summary>
        private const string MenuScript = @"<script>
    // Mobile Mmenu
    var $menu = $(""nav#menu"").mmenu(
        {
            extensions: [""pagedim-black"", ""theme-dark""],
            counters: true,
            keyboardNavigation: {
                enable: true,
                enhance: true,
            },
            navbar: {
                title: ""MENU"",
            },
            navbars: [
                { position: ""bottom"", content: ['<a href=""#0"">© 2024 VeltaRen</a>'] },
            ],
        },
        {
            // configuration
            clone: true,
            classNames: {
                fixedElements: {
                    fixed: ""menu_fixed"",
                    sticky: ""sticky"",
                },
            },
        }
    );
    var $icon = $(""#hamburger"");
    var API = $menu.data(""mmenu"");
    $icon.on(""click"", function () {
        API.open();
    });
    API.bind(""open:finish"", function () {
        setTimeout(function () {
            $icon.addClass(""is-active"");
        }, 100);
    });
    API.bind(""close:finish"", function () {
        setTimeout(function () {
            $icon.removeClass(""is-active"");
        }, 100);
    });
</script>";
    }
}
