// Stand-ins for the two outside lookups that can't be reached here, answering at the addresses the
// app's appsettings.json gives: the company registry (GET /cvrapi?search=name) and the brand-logo
// service (GET /brandfetch/search/{name}, GET /brandfetch/brands/{brandId}), from lookups.json.
using System.Text.Json.Nodes;
using static Api.Store;

namespace Api;

public static class LookupRoutes
{
    private const string BlankLogo = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"120\" height=\"120\"></svg>";

    public static void Map(WebApplication app)
    {
        var lookups = JsonNode.Parse(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "lookups.json"))).AsObject();
        var companies = lookups["companies"].AsArray().Select(c => c.AsObject()).ToList();
        var brands = lookups["brands"].AsArray().Select(b => b.AsObject()).ToList();

        app.MapGet("/cvrapi", (string search) =>
            companies.FirstOrDefault(c => Text(c, "name").Contains(search ?? "", StringComparison.OrdinalIgnoreCase)) is JsonObject company
                ? Results.Ok(company)
                : Results.NotFound(new { error = "NOT_FOUND" }));

        app.MapGet("/brandfetch/search/{name}", (string name) =>
            brands.Where(b => name.Contains(Text(b, "name"), StringComparison.OrdinalIgnoreCase) || Text(b, "name").Contains(name, StringComparison.OrdinalIgnoreCase)));

        app.MapGet("/brandfetch/brands/{brandId}", (HttpRequest request, string brandId) =>
        {
            if (brands.FirstOrDefault(b => Text(b, "brandId") == brandId) is not JsonObject brand)
                return Results.NotFound();
            // Every brand gets the same blank SVG served from this host, whereas Brandfetch
            // returns links to that brand's own logo files.
            var logo = $"{request.Scheme}://{request.Host}/brandfetch/logo.svg";
            return Results.Ok(new { brandId, name = Text(brand, "name"), logos = new[] { new { formats = new[] { new { src = logo, format = "svg" } } } } });
        });

        app.MapGet("/brandfetch/logo.svg", () => Results.Text(BlankLogo, "image/svg+xml"));
    }
}
