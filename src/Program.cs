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

builder.Services.AddBlazoredLocalStorage();
builder.Services.AddBlazoredToast();
builder.Services.AddAuthorizationCore();
builder.Services.AddScoped<ApiAuthenticationStateProvider>();
builder.Services.AddScoped<AuthenticationStateProvider>(p => p.GetRequiredService<ApiAuthenticationStateProvider>());
builder.Services.AddScoped<PageHistoryState>();

builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.Configuration["ApiBaseUrl"]) });
builder.Services.AddScoped<IClient, Client>();
builder.Services.AddAutoMapper(typeof(MapperConfig));
builder.Services.Configure<OpenAISettings>(builder.Configuration.GetSection("OpenAISettings"));

builder.Services.AddScoped<IAuthenticationService, AuthenticationService>();
builder.Services.AddScoped<ICategoryService, CategoryService>();
builder.Services.AddScoped<ICommentService, CommentService>();
builder.Services.AddScoped<IContributorService, ContributorService>();
builder.Services.AddScoped<IInstitutionService, InstitutionService>();
builder.Services.AddScoped<IRatingService, RatingService>();
builder.Services.AddScoped<IReviewService, ReviewService>();
builder.Services.AddScoped<IHttpClientService, HttpClientService>();
// OpenAITextService changes the HttpClient it is given, so it gets one of its own.
builder.Services.AddScoped<IOpenAITextService>(sp => new OpenAITextService(new HttpClient(), sp.GetRequiredService<IOptions<OpenAISettings>>()));

await builder.Build().RunAsync();
