/*
 * Checks the data side of the app with bUnit against the seeded in-memory API. It covers the
 * search on the home and not-found pages, and the LatestReviews component. It also covers the
 * count, date and order arguments of the review service, and how BaseHttpService turns an
 * ApiException into a failed Response.
 */
using Bunit;
using veltaren.dk.BlazorUI.Components;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Services.Base;
using AppContext = veltaren.dk.BlazorUI.Tests.Helpers.AppContext;

namespace veltaren.dk.BlazorUI.Tests;

public class DataTests : AppContext
{
    [Fact]
    public void Home_page_search_lists_matching_institutions_and_choosing_one_opens_its_reviews()
    {
        var cut = Open("/");

        // Among the seeded institutions, only Fjordnet A/S, with id 2, is expected to contain
        // fjord.
        cut.Find("input.blazored-typeahead__input").Input("fjord");
        var results = cut.WaitForElements(".blazored-typeahead__result");
        Assert.Single(results);
        Assert.Contains("Fjordnet A/S", results[0].TextContent);

        var visited = new List<string>();
        // Every navigation is recorded, and the check takes the first one, which is the one the
        // click on the result causes.
        Navigation.LocationChanged += (_, e) => visited.Add(e.Location);
        results[0].Click();
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/institution/reviewspage/2", visited.First()));
    }

    [Fact]
    public void An_unknown_address_lands_on_notfound_whose_search_says_when_nothing_matches()
    {
        var cut = Open("/no-such-page");
        // An address that matches no route is expected to redirect to /notfound, and that page has
        // its own search box.
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/notfound", Navigation.Uri));

        cut.WaitForElement("input.blazored-typeahead__input").Input("zzz");
        cut.WaitForAssertion(() => Assert.Contains("Desværre der var ingen resultater", cut.Markup));
    }

    [Fact]
    public void LatestReviews_shows_the_newest_reviews()
    {
        var cut = Render<LatestReviews>();

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".review_listing").Count));
        var first = cut.FindAll(".review_listing")[0];
        Assert.Contains("God første samtale", first.TextContent);
        Assert.Contains("Nordlys Software ApS", first.TextContent);
        Assert.Contains("Mette", first.TextContent);
        Assert.Contains("Softwareudvikling", first.TextContent);

        // The sleep gives the component time to call initializeOwlCarousel, and one or two calls
        // are accepted.
        Thread.Sleep(3500);
        Assert.InRange(JSInterop.Invocations.Count(i => i.Identifier == "initializeOwlCarousel"), 1, 2);
    }

    [Fact]
    public async Task GetReviewList_gets_the_count_date_and_order_it_asks_for()
    {
        var reviews = Get<IReviewService>();

        // The Store dates the two seeded reviews at startup from their daysAgo values. Their order
        // and the seven-day filter below therefore hold whatever day the tests run.
        var newestFirst = await reviews.GetReviewList(noReviewsToRetrieve: null, fromDate: null, sortOrder: true);
        Assert.Equal(new[] { "God første samtale", "Langsommelig proces" }, newestFirst.Select(r => r.Title));
        // Rating and Comment arrive filled because the API's review routes expand each linked id
        // into the object it points at.
        Assert.Equal(4, newestFirst[0].Rating.Grade);
        Assert.Contains("kodeopgave", newestFirst[0].Comment.ReviewCommentary);

        var oldestFirst = await reviews.GetReviewList(null, null, false);
        Assert.Equal("Langsommelig proces", oldestFirst[0].Title);

        Assert.Single(await reviews.GetReviewList(1, null, true));
        Assert.Single(await reviews.GetReviewList(null, DateTime.Now.AddDays(-7), true));
    }

    [Fact]
    public async Task A_write_the_API_refuses_comes_back_as_a_failed_response()
    {
        // No institution has id 999, so the API's PUT answers 404, and the service returns that as
        // a failed Response instead of throwing.
        var response = await Get<IInstitutionService>().UpdateInstitution(999, new Models.Institution.InstitutionVM { Name = "X" });

        Assert.False(response.Success);
        Assert.Equal("Det efterspurgte blev ikke fundet.", response.Message);
    }

    [Theory]
    [InlineData(400, "Der er fejl i de indtastede oplysninger.", "{\"name\":\"mangler\"}")]
    [InlineData(404, "Det efterspurgte blev ikke fundet.", null)]
    [InlineData(500, "Noget gik galt, prøv igen senere.", null)]
    public void ConvertApiExceptions_tells_the_statuses_apart(int status, string message, string validationErrors)
    {
        // Every case sends the same response body. Only for 400 is it expected back as
        // ValidationErrors, and for 404 and 500 ValidationErrors stays null.
        var response = new Converter().Convert(new ApiException("fejl", status, "{\"name\":\"mangler\"}", null));

        Assert.False(response.Success);
        Assert.Equal(message, response.Message);
        Assert.Equal(validationErrors, response.ValidationErrors);
    }

    /// <summary>
    /// Converter gives the test access to the base class's ConvertApiExceptions. A null client and
    /// a null local storage service suffice, since only the conversion is called.
    /// </summary>
    private class Converter() : BaseHttpService(null, null)
    {
        public Response<Guid> Convert(ApiException ex) => ConvertApiExceptions<Guid>(ex);
    }
}
