/*
 * Drives the institution pages through AppContext against the in-process API and checks each
 * outcome both in the markup and through IInstitutionService. The tests expect three institutions
 * at start, with ids 2 and 3 being Fjordnet A/S and Skovbo Data. xUnit builds a new instance per
 * test, so each test gets its own context and API.
 */
using Bunit;
using veltaren.dk.BlazorUI.Contracts;
using AppContext = veltaren.dk.BlazorUI.Tests.Helpers.AppContext;

namespace veltaren.dk.BlazorUI.Tests;

public class InstitutionTests : AppContext
{
    /// <summary>
    /// Signs in with an administrator account the API is expected to know, without creating a
    /// contributor.
    /// </summary>
    private Task SignInAsAdministrator() => Get<IAuthenticationService>().AuthenticateAsync("admin@veltaren.local", "Admin123!");

    [Fact]
    public async Task Create_fills_the_form_from_the_registry_and_stores_the_institution()
    {
        // A newly signed-up contributor, not the administrator, creates the institution here.
        await SignUp("karl");
        var cut = Open("/institutions/create/");

        cut.WaitForElement("#Name").Change("bølgetop");
        // The button-type button runs the registry lookup on the typed name; the lowercase partial
        // name is expected to be replaced by the full registered name and to fill CVR, address,
        // city and postal code.
        cut.Find("button[type=button]").Click();
        cut.WaitForAssertion(() => Assert.Equal("Bølgetop IT ApS", cut.Find("#Name").GetAttribute("value")));
        Assert.Equal("45678901", cut.Find("#Cvr").GetAttribute("value"));
        Assert.Equal("Strandvejen 101", cut.Find("#Address").GetAttribute("value"));
        Assert.Equal("Hellerup", cut.Find("#City").GetAttribute("value"));
        Assert.Equal("2900", cut.Find("#PostalCode").GetAttribute("value"));

        // The message is asserted right after submit with no wait, so an empty address must fail
        // validation within the same render.
        cut.Find("#Address").Change("");
        cut.Find("form").Submit();
        Assert.Contains("Angiv adressen", cut.Markup);

        cut.Find("#Address").Change("Strandvejen 101");
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/confirminstitution", Navigation.Uri));
        var stored = Assert.Single(await Get<IInstitutionService>().SearchInstitutions("Bølgetop"));
        // The form held the text 2900; the stored institution holds it as a number.
        Assert.Equal(2900, stored.PostalCode);
        Assert.Equal("45678901", stored.CVR);
    }

    [Fact]
    public async Task Create_leaves_the_form_as_typed_when_the_registry_has_no_match()
    {
        await SignInAsAdministrator();
        var cut = Open("/institutions/create/");

        cut.WaitForElement("#Name").Change("Ukendt Firma");
        cut.Find("button[type=button]").Click();

        cut.WaitForAssertion(() => Assert.Equal("Ukendt Firma", cut.Find("#Name").GetAttribute("value")));
        // GetAttribute gives null when the attribute is absent, so the fallback treats an empty
        // and a missing CVR alike.
        Assert.Equal("", cut.Find("#Cvr").GetAttribute("value") ?? "");
    }

    [Fact]
    public async Task Details_shows_an_institution_read_only()
    {
        await SignInAsAdministrator();
        var cut = Open("/institutions/details/2");

        cut.WaitForAssertion(() => Assert.Equal("Fjordnet A/S", cut.Find("#Name").GetAttribute("value")));
        Assert.True(cut.Find("fieldset").HasAttribute("disabled"));
        Assert.Empty(cut.FindAll("button[type=submit]"));
    }

    [Fact]
    public async Task Edit_saves_the_change_and_goes_to_the_list()
    {
        await SignInAsAdministrator();
        var cut = Open("/institutions/edit/3");

        cut.WaitForAssertion(() => Assert.Equal("Skovbo Data", cut.Find("#Name").GetAttribute("value")));
        cut.Find("#Name").Change("Skovbo Data ApS");
        cut.Find("form").Submit();

        cut.WaitForAssertion(() => Assert.Equal("http://localhost/institutions/", Navigation.Uri));
        Assert.Equal("Skovbo Data ApS", (await Get<IInstitutionService>().GetInstitution(3)).Name);
        // Waits again because the list fills its table after the navigation.
        cut.WaitForAssertion(() => Assert.Contains("Skovbo Data ApS", cut.Find("table").TextContent));
    }

    [Fact]
    public async Task The_list_deletes_an_institution()
    {
        await SignInAsAdministrator();
        var cut = Open("/institutions/");

        cut.WaitForAssertion(() => Assert.Equal(3, cut.FindAll("tbody tr").Count));
        // Index 2 is the third row, the one the following asserts expect to be Skovbo Data.
        cut.FindAll("tbody tr")[2].QuerySelector("button.btn-danger").Click();

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        Assert.DoesNotContain("Skovbo Data", cut.Find("tbody").TextContent);
        // The service count shows the delete reached the API and not only the table.
        Assert.Equal(2, (await Get<IInstitutionService>().GetInstitutionList()).Count);
    }
}
