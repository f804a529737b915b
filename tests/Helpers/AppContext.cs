using Blazored.LocalStorage;
using Blazored.Toast;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Tests.Helpers;

/// <summary>
/// A bUnit context with the services registered as Program.cs registers them; pages open through
/// the root component Page, as in the browser.
/// </summary>
public class AppContext : BunitContext
{
    public LocalStorageInterop LocalStorage { get; }

    public AppContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        LocalStorage = new LocalStorageInterop(JSInterop);
        Services.AddBlazoredLocalStorage();
        Services.AddBlazoredToast();
        foreach (var placeholder in Services.Where(s => s.ImplementationType?.Name.StartsWith("Placeholder") == true).ToList())
            Services.Remove(placeholder);
        Services.AddAuthorizationCore();
        Services.AddScoped<ApiAuthenticationStateProvider>();
        Services.AddScoped<AuthenticationStateProvider>(p => p.GetRequiredService<ApiAuthenticationStateProvider>());
        Services.AddScoped<PageHistoryState>();
    }

    public NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    public IRenderedComponent<Page> Open(string url)
    {
        Navigation.NavigateTo(url);
        return Render<Page>();
    }
}
