using Blazored.LocalStorage;
using Blazored.Toast;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using veltaren.dk.BlazorUI.Configurations;
using veltaren.dk.BlazorUI.Configurations.Poco;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;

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
        Services.AddBlazoredLocalStorage();
        Services.AddBlazoredToast();
        foreach (var placeholder in Services.Where(s => s.ImplementationType?.Name.StartsWith("Placeholder") == true).ToList())
            Services.Remove(placeholder);
        Services.AddAuthorizationCore();
        Services.AddScoped<ApiAuthenticationStateProvider>();
        Services.AddScoped<AuthenticationStateProvider>(p => p.GetRequiredService<ApiAuthenticationStateProvider>());
        Services.AddScoped<PageHistoryState>();

        var configuration = new ConfigurationBuilder().AddJsonFile("appsettings.json").Build();
        Services.AddSingleton<IConfiguration>(configuration);
        Services.AddScoped(sp => Api.CreateClient());
        Services.AddScoped<IClient, Client>();
        Services.AddAutoMapper(typeof(MapperConfig));
        Services.Configure<OpenAISettings>(configuration.GetSection("OpenAISettings"));

        Services.AddScoped<IAuthenticationService, AuthenticationService>();
        Services.AddScoped<ICategoryService, CategoryService>();
        Services.AddScoped<ICommentService, CommentService>();
        Services.AddScoped<IContributorService, ContributorService>();
        Services.AddScoped<IInstitutionService, InstitutionService>();
        Services.AddScoped<IRatingService, RatingService>();
        Services.AddScoped<IReviewService, ReviewService>();
        Services.AddScoped<IHttpClientService, HttpClientService>();
        Services.AddScoped<IOpenAITextService>(sp => new OpenAITextService(new HttpClient(), sp.GetRequiredService<IOptions<OpenAISettings>>()));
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
