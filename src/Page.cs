/*
 * Builds the root render tree of the app: authentication state cascades to everything, a Blazored
 * modal cascade sits inside it, and the Router inside both resolves URLs against routable
 * components in this assembly. A matched route goes through AuthorizeRouteView with MainLayout as
 * the default layout, and focus then moves to the page's first h1. When authorization fails, a
 * signed-out user is sent to the login component while a signed-in one sees a refusal message. An
 * unmatched URL shows a not-found message and requests navigation to /notfound whenever the
 * current URI differs from that string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using veltaren.dk.BlazorUI.Layout;
using veltaren.dk.BlazorUI.Shared;
using Blazored.Modal;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using System.Reflection;
using System.Security.Claims;

namespace veltaren.dk.BlazorUI
{
    public class Page : ComponentBase
    {
        /// <summary>
        /// Only the NotFound fragment uses this, to send the browser away from an unmatched
        /// address.
        /// </summary>
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        /// <summary>
        /// Every Open call is paired with a Close at the same nesting depth, and each frame keeps a
        /// fixed literal sequence number. The renderer compares these numbers between renders to
        /// match frames, so any new frame needs a number of its own, never a computed one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Outermost so that AuthorizeRouteView and every page below it can receive the
            // cascaded authentication state.
            __builder.OpenComponent<Microsoft.AspNetCore.Components.Authorization.CascadingAuthenticationState>(0);
            __builder.AddAttribute(1, "ChildContent", (RenderFragment)((__builder2) =>
            {
                // Wrapping the Router here lets routed pages and their children open modals
                // through the cascaded modal service.
                __builder2.OpenComponent<Blazored.Modal.CascadingBlazoredModal>(2);
                __builder2.AddAttribute(3, "ChildContent", (RenderFragment)((__builder3) =>
                {
                    __builder3.OpenComponent<Microsoft.AspNetCore.Components.Routing.Router>(4);
                    // Routes are discovered only in the assembly that contains this class.
                    __builder3.AddComponentParameter(5, "AppAssembly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Reflection.Assembly>(typeof(BlazorUI.Page).Assembly));
                    __builder3.AddAttribute(6, "Found", (RenderFragment<RouteData>)((routeData) => (__builder4) => {
                            __builder4.OpenComponent<Microsoft.AspNetCore.Components.Authorization.AuthorizeRouteView>(7);
                            __builder4.AddComponentParameter(8, "RouteData", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.RouteData>(routeData));
                            // Used for any matched page that declares no layout of its own.
                            __builder4.AddComponentParameter(9, "DefaultLayout", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Type>(typeof(BlazorUI.Layout.MainLayout)));
                            // Runs when the route matched but the user fails the page's
                            // authorization check; context carries the current authentication
                            // state.
                            __builder4.AddAttribute(10, "NotAuthorized", (RenderFragment<Microsoft.AspNetCore.Components.Authorization.AuthenticationState>)((AuthenticationState context) => (__builder5) => {
                                    ClaimsPrincipal claimsIdentity = context.User;
                                    // Redirects only when an identity exists and reports itself
                                    // unauthenticated, which is the case for a signed-out visitor.
                                    // A signed-in user without the needed rights gets the message
                                    // instead, and so does a principal whose Identity is null,
                                    // because null == false evaluates to false.
                                    if (claimsIdentity != null && claimsIdentity.Identity?.IsAuthenticated == false)
                                    {
                                        __builder5.OpenComponent<Shared.RedirectToLogin>(11);
                                        __builder5.CloseComponent();
                                    }
                                    else
                                    {
                                        __builder5.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(12);
                                        __builder5.AddAttribute(13, "ChildContent", (RenderFragment)((__builder6) =>
                                        {
                                            __builder6.AddContent(14, "Not Authorized");
                                        }));
                                        __builder5.CloseComponent();
                                        __builder5.AddMarkupContent(15, "\r\n                        ");
                                        __builder5.OpenComponent<Microsoft.AspNetCore.Components.LayoutView>(16);
                                        __builder5.AddComponentParameter(17, "Layout", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Type>(typeof(BlazorUI.Layout.MainLayout)));
                                        __builder5.AddAttribute(18, "ChildContent", (RenderFragment)((__builder6) =>
                                        {
                                            __builder6.AddMarkupContent(19, "<p role=\"alert\">Sorry, you cannot view this page</p>");
                                        }));
                                        __builder5.CloseComponent();
                                    }
                            }));
                            __builder4.CloseComponent();
                            __builder4.AddMarkupContent(20, "\r\n            ");
                            // After each navigation to a matched route, moves focus to the first
                            // element matching the selector h1.
                            __builder4.OpenComponent<Microsoft.AspNetCore.Components.Routing.FocusOnNavigate>(21);
                            __builder4.AddComponentParameter(22, "RouteData", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.RouteData>(routeData));
                            __builder4.AddComponentParameter(23, "Selector", "h1");
                            __builder4.CloseComponent();
                        }
                    ));
                    __builder3.AddAttribute(24, "NotFound", (RenderFragment)((__builder4) =>
                    {
                        __builder4.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(25);
                        __builder4.AddAttribute(26, "ChildContent", (RenderFragment)((__builder5) =>
                        {
                            __builder5.AddContent(27, "Not found");
                        }));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(28, "\r\n            ");
                        // The Router renders NotFound content as given, so LayoutView supplies
                        // MainLayout around the message.
                        __builder4.OpenComponent<Microsoft.AspNetCore.Components.LayoutView>(29);
                        __builder4.AddComponentParameter(30, "Layout", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Type>(typeof(BlazorUI.Layout.MainLayout)));
                        __builder4.AddAttribute(31, "ChildContent", (RenderFragment)((__builder5) =>
                        {
                            __builder5.AddMarkupContent(32, "<p role=\"alert\">Sorry, there's nothing at this address.</p>");

                            if (NavigationManager.Uri != "/notfound")
                            {
                                // The request is made while the fragment renders, after the
                                // message has been added. forceLoad false keeps it a client-side
                                // navigation, and replace false adds a history entry instead of
                                // overwriting the unmatched address.
                                NavigationManager.NavigateTo("/notfound", false, false);
                            }
                        }));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }
    }
}
