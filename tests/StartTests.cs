/*
 * Checks the app shell and sign-in state. It covers routing a URL to its page inside MainLayout
 * with a header chosen by route, and the header following later navigation. It also covers the
 * authentication state read from a token in local storage and the back history kept by
 * PageHistoryState.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Components.Headers;
using veltaren.dk.BlazorUI.Components.Headers.Singles;
using veltaren.dk.BlazorUI.Layout;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Shared;
using veltaren.dk.BlazorUI.Tests.Helpers;
using AppContext = veltaren.dk.BlazorUI.Tests.Helpers.AppContext;

namespace veltaren.dk.BlazorUI.Tests;

public class StartTests : AppContext
{
    [Theory]
    [InlineData("/about", typeof(Pages.About), typeof(HeaderMenuFixed))]
    [InlineData("/faq", typeof(Pages.Faq), typeof(HeaderFreeAccount))]
    [InlineData("/help", typeof(Pages.Help), typeof(HeaderMenuFixed))]
    [InlineData("/confirmupdate", typeof(Pages.ConfirmUpdate), typeof(HeaderWriteReview))]
    public void Page_routes_an_address_to_its_page_in_MainLayout_with_its_header(string url, Type page, Type header)
    {
        // Each case expects exactly one Footer in the layout, and both the page type and the
        // header type somewhere in the tree.
        var cut = Open(url);

        var layout = cut.FindComponent<MainLayout>();
        Assert.Single(layout.FindComponents<Footer>());
        // Exact runtime types are compared, so a component derived from the expected type would
        // not match.
        Assert.Contains(cut.FindComponents<Microsoft.AspNetCore.Components.IComponent>(), c => c.Instance.GetType() == page);
        Assert.Contains(cut.FindComponents<Microsoft.AspNetCore.Components.IComponent>(), c => c.Instance.GetType() == header);
    }

    [Fact]
    public void Header_follows_the_route_on_navigation_and_drops_a_trailing_id()
    {
        var cut = Open("/gridlisting");
        Assert.Single(cut.FindComponents<HeaderIn>());

        // Per the test's name, the trailing id is dropped before the header is chosen, so the
        // review page gets HeaderWriteReview.
        Navigation.NavigateTo("/institution/reviewspage/1");
        cut.WaitForAssertion(() => Assert.Single(cut.FindComponents<HeaderWriteReview>()));

        // Mixed-case /About is expected to give the plain Header, unlike /about, which the theory
        // maps to HeaderMenuFixed.
        Navigation.NavigateTo("/About");
        cut.WaitForAssertion(() => Assert.Single(cut.FindComponents<Header>()));
    }

    [Fact]
    public async Task A_stored_token_makes_the_user_with_email_name_and_roles_and_LoggedOut_ends_it()
    {
        // Blazored.LocalStorage reads values as JSON, so the token is wrapped in quotes to come
        // back as a string.
        LocalStorage.Items["token"] = $"\"{Tokens.Make("anna", "anna@example.dk", "Contributor", DateTime.UtcNow.AddHours(1))}\"";
        // Resolved as the concrete provider, because LoggedOut is not a member of the base
        // AuthenticationStateProvider.
        var provider = Services.GetRequiredService<ApiAuthenticationStateProvider>();

        var user = (await provider.GetAuthenticationStateAsync()).User;
        Assert.True(user.Identity.IsAuthenticated);
        Assert.Equal("anna", user.Identity.Name);
        Assert.Equal("anna@example.dk", user.FindFirst("email").Value);
        Assert.True(user.IsInRole(global::veltaren.dk.BlazorUI.Helpers.Roles.Contributor));
        Assert.False(user.IsInRole(global::veltaren.dk.BlazorUI.Helpers.Roles.Administrator));

        var cut = Open("/about");
        Assert.Single(cut.FindComponents<HeaderDropDownUser>());

        // LoggedOut has to both remove the stored token and notify the app, because the rendered
        // header drops its user menu without a new Open.
        await provider.LoggedOut();
        Assert.False(LocalStorage.Items.ContainsKey("token"));
        Assert.False((await provider.GetAuthenticationStateAsync()).User.Identity.IsAuthenticated);
        cut.WaitForAssertion(() => Assert.Empty(cut.FindComponents<HeaderDropDownUser>()));
    }

    [Fact]
    public async Task An_expired_or_missing_token_is_anonymous()
    {
        // Nothing is stored yet in this fresh context, so the user is anonymous.
        var provider = Services.GetRequiredService<AuthenticationStateProvider>();
        Assert.False((await provider.GetAuthenticationStateAsync()).User.Identity.IsAuthenticated);

        LocalStorage.Items["token"] = $"\"{Tokens.Make("anna", "anna@example.dk", "Contributor", DateTime.UtcNow.AddMinutes(-5))}\"";
        Assert.False((await provider.GetAuthenticationStateAsync()).User.Identity.IsAuthenticated);
    }

    [Fact]
    public void PageHistoryState_goes_back_by_steps_and_needs_two_pages_to_go_back()
    {
        var history = new PageHistoryState();
        history.AddPageToHistory("/a");
        Assert.False(history.CanGoBack());
        // With one entry, two steps back still returns that entry rather than failing.
        Assert.Equal("/a", history.GetGoNStepsBackPage(2));

        history.AddPageToHistory("/b");
        history.AddPageToHistory("/c");
        Assert.True(history.CanGoBack());
        // Two steps back from /c lands on /b, the same page as GetGoBackPage, so the current page
        // counts as the first step.
        Assert.Equal("/b", history.GetGoNStepsBackPage(2));
        Assert.Equal("/b", history.GetGoBackPage());
    }
}
