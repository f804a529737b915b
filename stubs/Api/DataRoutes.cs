// Stand-in for the backend's data routes: categories, comments, contributors, institutions, ratings,
// requirements and reviews, with the lookups the app's Client makes.
using System.Text.Json.Nodes;
using static Api.Store;

namespace Api;

public static class DataRoutes
{
    private static readonly string[] ReviewLinks = { "rating", "institution", "contributor", "comment", "requirement", "category" };

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/Contributors/GetContributorByEmail", (Store store, string email) =>
            Results.Json(store.Table("contributors").FirstOrDefault(c => string.Equals(Text(c, "email"), email, StringComparison.OrdinalIgnoreCase))));

        app.MapGet("/api/Institutions/GetInstitutionByCvr", (Store store, string cvr) =>
            store.Table("institutions").Where(i => Text(i, "cvr") == cvr));
        app.MapGet("/api/Institutions/GetInstitutionsByName", (Store store, string name) =>
            store.Table("institutions").Where(i => string.Equals(Text(i, "name"), name, StringComparison.OrdinalIgnoreCase)));
        app.MapGet("/api/Institutions/SearchInstitutions", (Store store, string searchText) =>
            store.Table("institutions").Where(i => Text(i, "name")?.Contains(searchText ?? "", StringComparison.OrdinalIgnoreCase) == true));

        app.MapGet("/api/Ratings/GetRatingByGrade", (Store store, int ratingGrade) =>
            store.Table("ratings").FirstOrDefault(r => Int(r, "grade") == ratingGrade) is JsonObject rating ? Results.Ok(rating) : Results.NotFound());

        app.MapGet("/api/Reviews", (Store store, int? retriveNo, DateTime? fromDate, bool? sortOrder) =>
        {
            var reviews = Active(store).Where(r => fromDate == null || Date(r, "datePosted") >= fromDate.Value.ToUniversalTime());
            reviews = sortOrder == true ? reviews.OrderByDescending(r => Date(r, "datePosted")) : reviews.OrderBy(r => Date(r, "datePosted"));
            return reviews.Take(retriveNo ?? int.MaxValue).Select(r => Expand(store, r));
        });
        app.MapGet("/api/Reviews/{id:int}", (Store store, int id) =>
            store.Find("reviews", id) is JsonObject review ? Results.Ok(Expand(store, review)) : Results.NotFound());
        app.MapGet("/api/Reviews/GetReviewOfInstitutionByContributor", (Store store, int contributorId, int institutionId) =>
            Results.Json(Active(store).Where(r => Int(r, "contributorId") == contributorId && Int(r, "institutionId") == institutionId)
                .Select(r => Expand(store, r)).FirstOrDefault()));
        app.MapGet("/api/Reviews/GetReviewsWithDetailsByInstitution", (Store store, int institutionId) =>
            Active(store).Where(r => Int(r, "institutionId") == institutionId).Select(r => Expand(store, r)));
        app.MapGet("/api/Reviews/GetReviewsWithDetailsByContributor", (Store store, int contributorId) =>
            Active(store).Where(r => Int(r, "contributorId") == contributorId).Select(r => Expand(store, r)));
        app.MapPost("/api/Reviews", (Store store, JsonObject body) =>
        {
            var review = store.Add("reviews", new JsonObject());
            Save(store, review, body);
            return Results.Ok(Expand(store, review));
        });
        app.MapPut("/api/Reviews/{id:int}", (Store store, int id, JsonObject body) =>
        {
            if (store.Find("reviews", id) is not JsonObject review)
                return Results.NotFound();
            Save(store, review, body);
            return Results.NoContent();
        });
        app.MapPut("/api/Reviews/ApproveReview", (Store store, JsonObject body) => Decide(store, body, approved: true));
        app.MapPut("/api/Reviews/RejectReview", (Store store, JsonObject body) => Decide(store, body, approved: false));

        // The plain create, read, update and delete of every table.
        app.MapGet("/api/{table}", (Store store, string table) => store.Has(table) ? Results.Ok(store.Table(table)) : Results.NotFound());
        app.MapGet("/api/{table}/{id:int}", (Store store, string table, int id) =>
            store.Has(table) && store.Find(table, id) is JsonObject row ? Results.Ok(row) : Results.NotFound());
        app.MapPost("/api/{table}", (Store store, string table, JsonObject body) =>
            store.Has(table) ? Results.Ok(store.Add(table, body)) : Results.NotFound());
        app.MapPut("/api/{table}/{id:int}", (Store store, string table, int id, JsonObject body) =>
        {
            if (!store.Has(table) || store.Find(table, id) is not JsonObject row)
                return Results.NotFound();
            foreach (var (key, value) in body)
                if (key != "id")
                    row[key] = value?.DeepClone();
            return Results.NoContent();
        });
        app.MapDelete("/api/{table}/{id:int}", (Store store, string table, int id) =>
            store.Has(table) && store.Find(table, id) is JsonObject row && store.Table(table).Remove(row) ? Results.NoContent() : Results.NotFound());
    }

    /// <summary>
    /// The reviews that are not deleted: the user dashboard deletes one by deactivating it.
    /// </summary>
    private static IEnumerable<JsonObject> Active(Store store) => store.Table("reviews").Where(r => !Flag(r, "deactivated"));

    /// <summary>
    /// A review as the pages read it: with its rating, institution, contributor, comment,
    /// requirement and category objects, from their tables where the review links one.
    /// </summary>
    private static JsonObject Expand(Store store, JsonObject review)
    {
        var expanded = review.DeepClone().AsObject();
        foreach (var link in ReviewLinks)
            if (store.Find(TableOf(link), Int(review, link + "Id")) is JsonObject linked)
                expanded[link] = linked.DeepClone();
        return expanded;
    }

    private static string TableOf(string link) => link == "category" ? "categories" : link + "s";

    /// <summary>
    /// Keeps what the review was sent; a nested object with an id links the review to that row.
    /// The review text comes in the nested comment and is kept as the review's comment.
    /// </summary>
    private static void Save(Store store, JsonObject review, JsonObject body)
    {
        foreach (var (key, value) in body)
            if (key != "id" && key != "comment")
                review[key] = value?.DeepClone();
        foreach (var link in ReviewLinks)
            if (Int(review, link + "Id") == null && body[link] is JsonObject linked && Int(linked, "id") is int id and > 0)
                review[link + "Id"] = id;

        if (body["comment"] is not JsonObject comment || Text(comment, "reviewCommentary") is not string text)
            return;
        if (store.Find("comments", Int(review, "commentId")) is JsonObject stored)
        {
            stored["reviewCommentary"] = text;
            stored["commentVersion"] = (Int(stored, "commentVersion") ?? 1) + 1;
        }
        else
        {
            review["commentId"] = Int(store.Add("comments", new JsonObject { ["reviewCommentary"] = text, ["commentVersion"] = 1, ["deactivated"] = false }), "id");
        }
    }

    private static IResult Decide(Store store, JsonObject body, bool approved)
    {
        if (store.Find("reviews", Int(body, "id")) is not JsonObject review)
            return Results.NotFound();
        review["pending"] = false;
        review["approved"] = approved;
        review["rejected"] = !approved;
        return Results.NoContent();
    }
}
