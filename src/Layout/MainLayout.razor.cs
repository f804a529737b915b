/*
 * Serves as the main page layout: after its first render it calls a fixed sequence of global
 * JavaScript initializers, and it picks a header component type from the current URL.
 * GetCurrentHeader normalizes the address through ExtractPath, then maps the path to a header
 * type, with Header as the default. HandleLocationChanged re-renders on navigation, and Dispose
 * detaches it from NavigationManager.LocationChanged.
 */
using Microsoft.JSInterop;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Layout;

public partial class MainLayout : IDisposable
{
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;

    [Inject]
    public NavigationManager navigationManager { get; set; } = null!;

    [Inject]
    public PageHistoryState pageHistoryState { get; set; } = null!;

    /// <summary>
    /// Runs the initializers only when firstRender is true, once the layout's markup exists in the
    /// DOM. Each call is awaited before the next, so they run in the listed order. A JSException
    /// from any one of them, such as one raised for a function name the page does not define, stops
    /// every call after it.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Call the JavaScript function to initialize
            await JSRuntime.InvokeVoidAsync("initializeOwlCarousel");
            await JSRuntime.InvokeVoidAsync("initializeNiceSelect");
            await JSRuntime.InvokeVoidAsync("initializeStickyNav");
            await JSRuntime.InvokeVoidAsync("initializeStickySidebar");
            await JSRuntime.InvokeVoidAsync("initializeMobileMenu");
            await JSRuntime.InvokeVoidAsync("initializeRotateIcons");
            await JSRuntime.InvokeVoidAsync("initializeModalSignIn");
            await JSRuntime.InvokeVoidAsync("initializeShowPassword");
            await JSRuntime.InvokeVoidAsync("initializeToolTip");
            await JSRuntime.InvokeVoidAsync("initializeForgotPassword");
            await JSRuntime.InvokeVoidAsync("initializeScrollToTop");
            await JSRuntime.InvokeVoidAsync("initializeDropDownUser");
            await JSRuntime.InvokeVoidAsync("initializeWow");
            await JSRuntime.InvokeVoidAsync("initializeVideo");
            await JSRuntime.InvokeVoidAsync("initializeGallery");
            await JSRuntime.InvokeVoidAsync("initializeAccordion");
            await JSRuntime.InvokeVoidAsync("initializeStickyNavInner");
            await JSRuntime.InvokeVoidAsync("initializeSearchMob");
            await JSRuntime.InvokeVoidAsync("initializeCollapseFilters");
            await JSRuntime.InvokeVoidAsync("initializeRangeSlider");
            await JSRuntime.InvokeVoidAsync("initializeFooterCollapse");
            await JSRuntime.InvokeVoidAsync("initializeStickyFilters");
            await JSRuntime.InvokeVoidAsync("initializeSecondaryNavScroll");
            await JSRuntime.InvokeVoidAsync("initializeStickyHorizontal");
            await JSRuntime.InvokeVoidAsync("initializeFaqSection");
            await JSRuntime.InvokeVoidAsync("initializeButtonShowHide");
        }
    }


    protected override void OnInitialized()
    {

    }

    /// <summary>
    /// Computes the header from the live URL on each call rather than caching it. For example,
    /// '/reviews/edit/12' normalizes to 'reviews/edit' and gives HeaderWriteReview, '/' gives ''
    /// and HeaderMenuFixed, and any unlisted path gives Header.
    /// </summary>
    protected Type GetCurrentHeader() 
    {
        var uri = navigationManager.ToAbsoluteUri(navigationManager.Uri);
        string path = ExtractPath(uri);

        // Patterns match the whole normalized path exactly and case-sensitively, so '/FAQ' or
        // 'faq/extra' falls through to the default Header. Adding a route means adding its full
        // normalized form here.
        var headerType = path switch
        {
            "about" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderMenuFixed),
            "help" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderMenuFixed),
            "notfound" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderMenuFixed),
            "" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderMenuFixed),
            "reviewspage" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "writereview" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "institution/reviewspage" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "institution/reviewspagesingle" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "reviews/create" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "forgotpassword" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "institutions/create" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "reviews/edit" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "confirmemail" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "confirmcreate" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "confirmupdate" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "resetpassword" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "confirminstitution" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderWriteReview),
            "userdashboard" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderUserDashboard),
            "usersettings" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderUserDashboard),
            "contacts" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderFreeAccount),
            "pricing" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderFreeAccount),
            "faq" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderFreeAccount),
            "companieslanding" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderFreeAccount),
            "gridlisting" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderIn),
            "companieslistingpage" => typeof(veltaren.dk.BlazorUI.Components.Headers.HeaderIn),
            _ => typeof(veltaren.dk.BlazorUI.Components.Headers.Header),
        };

        return headerType;
    }

    private string ExtractPath(Uri uri)
    {
        // AbsolutePath excludes the query string, so '/faq?x=1' still yields 'faq'. Trim strips
        // every leading and trailing slash, so '/faq/' becomes 'faq' and the root '/' becomes the
        // empty string.
        string path = uri.AbsolutePath;
        path = path.Trim('/');
        if (uri.Fragment != string.Empty)
        {
            path = path.Replace(uri.Fragment, string.Empty);
        }

        // Split the path into segments
        var segments = path.Split('/');

        // Check if the last segment is a number
        if (segments.Length > 0 && int.TryParse(segments[^1], out _))
        {
            // If it is, remove it from the path
            path = string.Join('/', segments.Take(segments.Length - 1));
        }

        // Only the last segment is checked, and it is removed only when int.TryParse accepts it.
        // 'reviews/edit/5' becomes 'reviews/edit', '5' alone becomes '', and 'a/1/2' becomes
        // 'a/1'.
        return path;
    }


    /// <summary>
    /// GetCurrentHeader reads the URL at call time, so the re-render forced here can pick a
    /// different header after navigation.
    /// </summary>
    private void HandleLocationChanged(object sender, LocationChangedEventArgs e)
    {
        StateHasChanged();
    }

    /// <summary>
    /// Removes the handler so NavigationManager's event no longer references this layout after
    /// disposal.
    /// </summary>
    public void Dispose()
    {
        navigationManager.LocationChanged -= HandleLocationChanged;
    }
}
