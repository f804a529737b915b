// Stand-in for the backend REST API that can't be had here: the routes the app's Client calls,
// working in memory on the data of seed.json.

namespace Api;

public class Program
{
    public static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddSingleton<Store>();
        builder.Services.AddSingleton<Accounts>();
        builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin().AllowAnyHeader().AllowAnyMethod()));

        var app = builder.Build();
        app.UseCors();
        DataRoutes.Map(app);
        AuthRoutes.Map(app);
        LookupRoutes.Map(app);
        app.Services.GetRequiredService<Accounts>();
        app.Run();
    }
}
