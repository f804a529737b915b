/*
 * Starts the WebAssembly app: it mounts the root component and the head outlet, registers services
 * through AddServices and runs the host. AddServices sets up local storage, toasts, authorization,
 * the JWT-based authentication state provider, an HttpClient pointed at the configured API base
 * address, AutoMapper profiles, OpenAI settings and the scoped data services.
 */
using Blazored.LocalStorage;
using Blazored.Toast;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.Options;
using veltaren.dk.BlazorUI;
using veltaren.dk.BlazorUI.Configurations;
using veltaren.dk.BlazorUI.Configurations.Poco;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Services;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<Page>("#app");
builder.RootComponents.Add<HeadOutlet>("head::after");

// Registration sits in a public static method so the same set of services can be added to any
// service collection.
Program.AddServices(builder.Services, builder.Configuration);

await builder.Build().RunAsync();

public partial class Program
{
    /// <summary>
    /// Every service of the app, as the browser gets them.
    /// </summary>
    public static void AddServices(IServiceCollection services, IConfiguration configuration)
    {
        services.AddBlazoredLocalStorage();
        services.AddBlazoredToast();
        services.AddAuthorizationCore();
        services.AddScoped<ApiAuthenticationStateProvider>();
        // AuthenticationStateProvider resolves to the same scoped ApiAuthenticationStateProvider,
        // so calls to its LoggedIn and LoggedOut reach the provider that the authorization
        // components read.
        services.AddScoped<AuthenticationStateProvider>(p => p.GetRequiredService<ApiAuthenticationStateProvider>());
        services.AddScoped<PageHistoryState>();

        // ApiBaseUrl must be present in configuration; without it new Uri gets null and throws
        // when the HttpClient is first resolved.
        services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(configuration["ApiBaseUrl"]) });
        services.AddScoped<IClient, Client>();
        // AutoMapper loads profiles from the assembly holding MapperConfig.
        services.AddAutoMapper(typeof(MapperConfig));
        // Binds the OpenAISettings section so it can be injected as IOptions of OpenAISettings, as
        // the OpenAI service below is.
        services.Configure<OpenAISettings>(configuration.GetSection("OpenAISettings"));

        services.AddScoped<IAuthenticationService, AuthenticationService>();
        services.AddScoped<ICategoryService, CategoryService>();
        services.AddScoped<ICommentService, CommentService>();
        services.AddScoped<IContributorService, ContributorService>();
        services.AddScoped<IInstitutionService, InstitutionService>();
        services.AddScoped<IRatingService, RatingService>();
        services.AddScoped<IReviewService, ReviewService>();
        services.AddScoped<IHttpClientService, HttpClientService>();
        // OpenAITextService changes the HttpClient it is given, so it gets one of its own.
        services.AddScoped<IOpenAITextService>(sp => new OpenAITextService(new HttpClient(), sp.GetRequiredService<IOptions<OpenAISettings>>()));
    }
}
