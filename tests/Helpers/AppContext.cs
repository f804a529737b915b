using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;

namespace veltaren.dk.BlazorUI.Tests.Helpers;

/// <summary>
/// A bUnit context with the services registered as Program.cs registers them; pages open through
/// the root component Page, as in the browser. The API is the stand-in server, hosted in process.
/// </summary>
public class AppContext : BunitContext
{
    public LocalStorageInterop LocalStorage { get; }
    public WebApplicationFactory<Api.Program> Api { get; } = new WebApplicationFactory<Api.Program>();

    static AppContext()
    {
        // The pages wait on the in-process API; a loaded machine needs more than the default second.
        DefaultWaitTimeout = TimeSpan.FromSeconds(5);
    }

    public AppContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        LocalStorage = new LocalStorageInterop(JSInterop);
        foreach (var placeholder in Services.Where(s => s.ImplementationType?.Name.StartsWith("Placeholder") == true).ToList())
            Services.Remove(placeholder);
        var configuration = new ConfigurationBuilder().AddJsonFile("appsettings.json").Build();
        Services.AddSingleton<IConfiguration>(configuration);
        global::Program.AddServices(Services, configuration);
        Services.AddScoped(sp => Api.CreateClient());
    }

    public T Get<T>() => Services.GetRequiredService<T>();

    public Api.User StandInUser(string email) => Api.Services.GetRequiredService<Api.Accounts>().ByEmail(email);

    /// <summary>
    /// Registers, confirms and signs in a user as the account pages do, and makes the contributor.
    /// </summary>
    public async Task<ContributorVM> SignUp(string userName, string password = "Hemmelig1")
    {
        var email = userName + "@example.dk";
        var auth = Get<IAuthenticationService>();
        var registration = await auth.RegisterAsync(userName, email, password, userName, "Jensen");
        await Get<IContributorService>().CreateContributor(new ContributorVM { AspNetUserId = registration.UserId, Username = userName, FirstName = userName, LastName = "Jensen", Email = email });
        await auth.EmailVerification(email, StandInUser(email).ConfirmToken);
        await auth.AuthenticateAsync(email, password);
        return await Get<IContributorService>().GetContributorByEmail(email);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (disposing)
            Api.Dispose();
    }

    public NavigationManager Navigation => Services.GetRequiredService<NavigationManager>();

    public IRenderedComponent<Page> Open(string url)
    {
        Navigation.NavigateTo(url);
        return Render<Page>();
    }
}
