/*
 * Drives the review pages end to end through AppContext: listing filters, how review HTML renders
 * on each page, and writing, editing and deleting reviews. Reviews are created either through
 * IReviewService before a page opens or through the page's form. Results are checked in the markup
 * and read back through the services. At start the pages show two reviews, id 1 for Nordlys
 * Software ApS and id 2 for Fjordnet A/S, so a review created in a test is expected to get id 3.
 */
using Blazored.Toast.Services;
using Bunit;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Layout.Components;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Shared;
using AppContext = veltaren.dk.BlazorUI.Tests.Helpers.AppContext;

namespace veltaren.dk.BlazorUI.Tests;

public class ReviewTests : AppContext
{
    /// <summary>
    /// What the user writes in the text editor, as the browser would hand it back.
    /// </summary>
    private void Write(string html) => JSInterop.Setup<string>("blazoredTextEditorHtml", _ => true).SetResult(html);

    /// <summary>
    /// Returns titles in display order, so asserts cover both which reviews pass the filters and
    /// how they are sorted.
    /// </summary>
    private static string[] Titles(IRenderedComponent<Page> cut) => cut.FindAll(".review_listing h4").Select(h => h.TextContent).ToArray();

    [Fact]
    public void GridListing_filters_by_date_sort_stars_and_institution()
    {
        var cut = Open("/gridlisting");
        // With no filter set, both reviews show, the newer one first.
        cut.WaitForAssertion(() => Assert.Equal(new[] { "God første samtale", "Langsommelig proces" }, Titles(cut)));
        cut.WaitForAssertion(() => Assert.Contains("IT-sikkerhed", cut.Find("select.wide").TextContent));
        // Each inner label's for attribute must equal the id of the input in its enclosing label,
        // so clicking the label text selects that radio.
        Assert.All(cut.FindAll("label > label[for]"), label => Assert.Equal(label.ParentElement.QuerySelector("input").Id, label.GetAttribute("for")));

        // Change runs on the renderer's dispatcher and is not awaited; the WaitForAssertion that
        // follows absorbs the re-render.
        cut.InvokeAsync(() => cut.Find("#week").Change("week"));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "God første samtale" }, Titles(cut)));
        // The star filter combines with the date filter: no review within the week passes the
        // two-star filter.
        cut.InvokeAsync(() => cut.Find("#twostars").Change("twostars"));
        cut.WaitForAssertion(() => Assert.Empty(Titles(cut)));
        cut.InvokeAsync(() => cut.Find("#all").Change("all"));
        cut.WaitForAssertion(() => Assert.Equal(2, Titles(cut).Length));

        cut.InvokeAsync(() => cut.Find("#oldest").Change("oldest"));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "Langsommelig proces", "God første samtale" }, Titles(cut)));

        cut.InvokeAsync(() => cut.Find("#twostars").Change("twostars"));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "Langsommelig proces" }, Titles(cut)));
        cut.InvokeAsync(() => cut.Find("#fivestars").Change("fivestars"));
        cut.WaitForAssertion(() => Assert.Empty(Titles(cut)));
        // The Nulstil button lifts the five-star filter and brings both reviews back.
        cut.FindAll("button").Single(b => b.TextContent == "Nulstil").Click();
        cut.WaitForAssertion(() => Assert.Equal(2, Titles(cut).Length));
        cut.InvokeAsync(() => cut.Find("#allstars").Change("allstars"));
        cut.WaitForAssertion(() => Assert.Equal(2, Titles(cut).Length));

        // Typing in the institution typeahead and clicking a result narrows the list to that
        // institution; the star filter still applies on top, and the all-stars choice lifts it
        // again.
        cut.Find("input.blazored-typeahead__input").Input("nordlys");
        cut.WaitForElement(".blazored-typeahead__result").Click();
        cut.WaitForAssertion(() => Assert.Equal(new[] { "God første samtale" }, Titles(cut)));
        cut.InvokeAsync(() => cut.Find("#twostars").Change("twostars"));
        cut.WaitForAssertion(() => Assert.Empty(Titles(cut)));
        cut.InvokeAsync(() => cut.Find("#allstars").Change("allstars"));
        cut.WaitForAssertion(() => Assert.Equal(new[] { "God første samtale" }, Titles(cut)));
    }

    [Fact]
    public async Task Review_text_keeps_its_markup_but_loses_scripts_wherever_it_is_shown()
    {
        var me = await SignUp("jens");
        // The stored commentary holds a bold tag and an img whose onerror attribute carries
        // script; each page that shows review text must keep the bold tag and drop the attribute.
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Med script", InstitutionId = 3, ContributorId = me.Id, RatingId = 4, CategoryId = 1, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p><b>Fin</b><img src=x onerror=alert(1)></p>" } });

        // Each Open navigates the shared NavigationManager and renders a new Page, so all five
        // pages read the same stored review.
        foreach (var url in new[] { "/", "/gridlisting", "/institution/reviewspage/3", "/institution/reviewspagesingle/3", "/userdashboard" })
        {
            var page = Open(url);
            page.WaitForAssertion(() => Assert.Contains("<b>Fin</b>", page.Markup));
            Assert.DoesNotContain("onerror", page.Markup);
        }
    }

    [Fact]
    public void ReviewsPage_shows_the_institution_its_logo_average_and_reviews()
    {
        var cut = Open("/institution/reviewspage/1");

        // Nordlys Software ApS gets its logo from an absolute URL, while Fjordnet A/S below gets a
        // local image path.
        cut.WaitForAssertion(() => Assert.Equal("http://localhost:5100/brandfetch/logo.svg", cut.Find("img[alt='Nordlys Software ApS']").GetAttribute("src")));
        // The average shows with two decimals, followed by the review count.
        Assert.Contains("4.00 - baseret på 1 anmeldelse", cut.Markup);
        Assert.Contains("God første samtale", cut.Markup);
        Assert.Contains("Havnegade 12", cut.Markup);
        Assert.Contains("Lav anmeldelse", cut.Markup);

        var fallback = Open("/institution/reviewspage/2");
        fallback.WaitForAssertion(() => Assert.Equal("/img/logo-company02.png", fallback.Find("img[alt='Fjordnet A/S']").GetAttribute("src")));
    }

    [Fact]
    public async Task ReviewsPage_offers_a_signed_in_user_to_write_a_review_or_edit_theirs()
    {
        var me = await SignUp("emil");
        var cut = Open("/institution/reviewspage/1");
        // A signed-in user with no review of this institution gets the prompt and a button leading
        // to the create page with the institution id in the route.
        cut.WaitForAssertion(() => Assert.Contains("Har du søgt en IT-stilling hos", cut.Markup));
        cut.FindAll("button").Single(b => b.TextContent.Contains("Lav anmeldelse")).Click();
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/reviews/create/1", Navigation.Uri));

        // Once emil has a review of institution 1, the page shows the already-reviewed notice, and
        // the edit button leads to that review, id 3.
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Min", InstitutionId = 1, ContributorId = me.Id, RatingId = 2, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>x</p>" } });
        var mine = Open("/institution/reviewspage/1");
        mine.WaitForAssertion(() => Assert.Contains("Du har allerede lavet en anmeldelse af denne institution", mine.Markup));
        mine.FindAll("button").Single(b => b.TextContent.Contains("Rediger")).Click();
        mine.WaitForAssertion(() => Assert.Equal("http://localhost/reviews/edit/3", Navigation.Uri));
    }

    [Fact]
    public void ReviewsPageSingle_shows_one_review_with_its_institution()
    {
        var cut = Open("/institution/reviewspagesingle/2");

        cut.WaitForAssertion(() => Assert.Contains("Langsommelig proces", cut.Markup));
        Assert.Contains("tre samtaler", cut.Markup);
        Assert.Contains("Fjordnet A/S", cut.Markup);
        Assert.DoesNotContain("God første samtale", cut.Markup);

        var missing = Open("/institution/reviewspagesingle/99");
        missing.WaitForAssertion(() => Assert.Contains("Der er ikke angivet en anmeldelse", missing.Markup));
    }

    [Fact]
    public async Task ReviewsPageSingle_offers_the_edit_only_to_the_author_and_shows_the_exact_average()
    {
        var me = await SignUp("ida");
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Min", InstitutionId = 3, ContributorId = me.Id, RatingId = 4, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>x</p>" } });
        var skovbo = await Get<IInstitutionService>().GetInstitution(3);
        // Ida's review is the only one for institution 3, yet the average is overwritten with 3.5;
        // a single integer grade can't average 3.5, so seeing 3.50 shows the page displays the
        // stored value rather than recomputing it.
        skovbo.AverageRating = 3.5m;
        await Get<IInstitutionService>().UpdateInstitution(3, skovbo);

        var others = Open("/institution/reviewspagesingle/2");
        others.WaitForAssertion(() => Assert.Contains("Har du søgt en IT-stilling hos", others.Markup));
        // Review 2 is by another contributor, so ida gets the prompt and not the notice.
        Assert.DoesNotContain("Du har allerede lavet en anmeldelse", others.Markup);

        var mine = Open("/institution/reviewspagesingle/3");
        mine.WaitForAssertion(() => Assert.Contains("Du har allerede lavet en anmeldelse", mine.Markup));
        Assert.Contains("3.50 - baseret på 1 anmeldelse", mine.Markup);
    }

    [Fact]
    public async Task Create_asks_for_stars_and_text_then_stores_the_review_and_recalculates_the_average()
    {
        var me = await SignUp("frida");
        // Contributor 1, not frida, writes this review of institution 3, so the later average
        // covers two reviews while frida's own lookup returns one.
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Før", InstitutionId = 3, ContributorId = 1, RatingId = 2, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>x</p>" } });
        var cut = Open("/reviews/create");

        cut.WaitForElement("input.blazored-typeahead__input").Input("skov");
        cut.WaitForElement(".blazored-typeahead__result").Click();
        // Picking a typeahead result navigates to the create route with that institution's id.
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/reviews/create/3", Navigation.Uri));
        cut.WaitForAssertion(() => Assert.Contains("Du har valgt Skovbo Data", cut.Markup));
        cut.InvokeAsync(() => cut.Find("#Title").Change("Fin samtale"));
        cut.InvokeAsync(() => cut.Find("#YearForJobInterview").Change("2026"));

        // A submit with no star chosen opens a modal with the rating message; the modal's button
        // closes it, which the next assert checks at once.
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Contains("Du skal vælge en rating", cut.Find(".blazored-modal").TextContent));
        cut.Find(".blazored-modal button").Click();
        Assert.Empty(cut.FindAll(".blazored-modal"));

        // The star ids start with a digit, which a #id CSS selector can't express unescaped, so an
        // attribute selector is used.
        cut.Find("[id='4_star']").Click();
        cut.Find("form").Submit();
        // The editor's HTML comes from a JS call that loose mode answers with null until Write
        // sets it up, so the missing-text message appears.
        cut.WaitForAssertion(() => Assert.Contains("Du skal give en anmeldelse", cut.Markup));

        // The page reads the editor's HTML through JS interop on submit, so Write has to come
        // before this submit.
        Write("<p>Venlige folk.</p>");
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/confirmcreate/", Navigation.Uri));

        var stored = Assert.Single(await Get<IReviewService>().GetReviewsWithDetailsByContributor(me.Id));
        Assert.Equal("Fin samtale", stored.Title);
        Assert.Equal(4, stored.Rating.Grade);
        Assert.Equal("<p>Venlige folk.</p>", stored.Comment.ReviewCommentary);
        // In the edit test RatingId 3 shows as two stars, so the earlier RatingId 2 is a one-star
        // grade; with frida's four stars, (1 + 4) / 2 = 2.5.
        Assert.Equal(2.5m, (await Get<IInstitutionService>().GetInstitution(3)).AverageRating);
    }

    [Fact]
    public async Task Create_blocks_a_second_review_of_the_same_institution()
    {
        var me = await SignUp("gitte");
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Første", InstitutionId = 2, ContributorId = me.Id, RatingId = 3, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>x</p>" } });
        var cut = Open("/reviews/create");

        cut.WaitForElement("input.blazored-typeahead__input").Input("fjord");
        cut.WaitForElement(".blazored-typeahead__result").Click();

        // Gitte already has a review of Fjordnet A/S, so submit is disabled, and unlike a first
        // review the address stays at /reviews/create with no institution id.
        cut.WaitForAssertion(() => Assert.Contains("Du har allerede lavet en anmeldelse af Fjordnet A/S", cut.Markup));
        Assert.True(cut.Find("button[type=submit]").HasAttribute("disabled"));
        Assert.Equal("http://localhost/reviews/create", Navigation.Uri);
    }

    [Fact]
    public async Task Edit_shows_the_stored_review_and_saves_the_change()
    {
        var me = await SignUp("hans");
        await Get<IReviewService>().CreateReview(new ReviewVM { Title = "Gammel titel", YearForJobInterview = 2025, InstitutionId = 2, ContributorId = me.Id, RatingId = 3, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>Gammel tekst</p>" } });
        var cut = Open("/reviews/edit/3");

        cut.WaitForAssertion(() => Assert.Equal("Gammel titel", cut.Find("#Title").GetAttribute("value")));
        Assert.Contains("<p>Gammel tekst</p>", cut.Find(".blazored-text-editor__editor").InnerHtml);
        // The stored RatingId 3 shows as two stars; after clicking 5_star the saved grade reads 5.
        Assert.Contains("Du har givet 2 stjerner", cut.Markup);

        cut.Find("#Title").Change("Ny titel");
        cut.Find("[id='5_star']").Click();
        Write("<p>Ny tekst</p>");
        cut.Find("form").Submit();

        cut.WaitForAssertion(() => Assert.Equal("http://localhost/confirmupdate/", Navigation.Uri));
        var saved = await Get<IReviewService>().GetReview(3);
        Assert.Equal("Ny titel", saved.Title);
        Assert.Equal(5, saved.Rating.Grade);
        Assert.Equal("<p>Ny tekst</p>", saved.Comment.ReviewCommentary);

        // Completes on the first toast; TrySetResult lets later toasts pass without throwing, and
        // WaitAsync fails the test with a timeout if no toast comes within five seconds.
        var refused = new TaskCompletionSource();
        Get<IToastService>().OnShow += (_, _, _) => refused.TrySetResult();
        // Review 1 belongs to another contributor, so opening its edit page raises a toast, shows
        // the refusal text and renders no form.
        var foreign = Open("/reviews/edit/1");
        await refused.Task.WaitAsync(TimeSpan.FromSeconds(5));
        foreign.WaitForAssertion(() => Assert.Contains("Du har ikke rettigheder til at ændre denne anmeldelse!", foreign.Markup));
        Assert.Empty(foreign.FindAll(".write_review form"));
    }

    [Fact]
    public async Task The_administrators_review_list_deletes_and_opens_details()
    {
        await Get<IAuthenticationService>().AuthenticateAsync("admin@veltaren.local", "Admin123!");
        var cut = Open("/reviews/");

        // The administrator sees both starting reviews; the danger button in the second row
        // deletes review 2.
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        cut.FindAll("tbody tr")[1].QuerySelector("button.btn-danger").Click();
        cut.WaitForAssertion(() => Assert.Single(cut.FindAll("tbody tr")));
        // The service agrees that one review is left, so the delete reached the API.
        Assert.Single(await Get<IReviewService>().GetReviewList(null, null, true));

        // The info button of the remaining row opens the details page of review 1.
        cut.Find("tbody tr button.btn-info").Click();
        cut.WaitForAssertion(() => Assert.Contains("God første samtale", cut.Find("dl").TextContent));
        Assert.Equal("http://localhost/reviews/details/1", Navigation.Uri);
        Assert.Contains("Nordlys Software ApS", cut.Find("dl").TextContent);
    }
}
