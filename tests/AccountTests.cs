/*
 * Drives the account pages through bUnit against the in-memory API under Api. Each test opens a
 * page, fills in and submits its form, and then checks two things: the markup the page shows, and
 * the state behind it. That state is the API's users and contributors, the app's local storage or
 * its authentication state. Open, Get, SignUp, StandInUser, Navigation and LocalStorage come from
 * the AppContext base.
 */
using Bunit;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection;
using veltaren.dk.BlazorUI.Components.Headers.Singles;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Review;
using AppContext = veltaren.dk.BlazorUI.Tests.Helpers.AppContext;

namespace veltaren.dk.BlazorUI.Tests;

public class AccountTests : AppContext
{
    /// <summary>
    /// Asks the AuthenticationStateProvider anew on each call, so every assertion reads the state
    /// left by the step just before it.
    /// </summary>
    private async Task<bool> SignedIn() => (await Get<AuthenticationStateProvider>().GetAuthenticationStateAsync()).User.Identity.IsAuthenticated;

    [Fact]
    public void Register_says_a_taken_user_name_and_creates_the_account_and_contributor_for_a_free_one()
    {
        var cut = Open("/register");
        // The name admin is expected to be taken by the Administrator account the API seeds from
        // its settings. The check runs on blur, and the page renders no submit button while the
        // name is taken.
        cut.Find("#UserName").Change("admin");
        cut.Find("#UserName").Blur();
        cut.WaitForAssertion(() => Assert.Contains("Brugernavnet: admin er optaget", cut.Markup));
        Assert.Empty(cut.FindAll("button[type=submit]"));

        cut.Find("#FirstName").Change("Karen");
        cut.Find("#LastName").Change("Berg");
        cut.Find("#email").Change("karen@example.dk");
        cut.Find("#UserName").Change("karen");
        cut.Find("#UserName").Blur();
        // The submit button comes back only after the blur check has found the new name free.
        cut.WaitForElement("button[type=submit]");
        Assert.DoesNotContain("er optaget", cut.Markup);
        cut.Find("#password1").Change("Hemmelig1");
        cut.Find("#password2").Change("Hemmelig1");
        cut.Find("form").Submit();

        // The contributors list is read straight from the API's Store, so the assertion sees the
        // row that registration adds.
        var contributors = Api.Services.GetRequiredService<global::Api.Store>().Table("contributors");
        cut.WaitForAssertion(() => Assert.Contains(contributors, c => global::Api.Store.Text(c, "username") == "karen"));
        // StandInUser looks the account up by e-mail in the API's users.
        Assert.Equal("karen", StandInUser("karen@example.dk").UserName);
    }

    [Fact]
    public void Register_shows_the_failure_for_an_e_mail_already_in_use()
    {
        var cut = Open("/register");
        cut.Find("#FirstName").Change("Anden");
        cut.Find("#LastName").Change("Admin");
        // This is the seeded Administrator's e-mail, so once the passwords match, the API refuses
        // the registration with its "account already exists" message.
        cut.Find("#email").Change("admin@veltaren.local");
        cut.Find("#UserName").Change("anden");
        cut.Find("#password1").Change("Hemmelig1");
        cut.Find("#password2").Change("Hemmelig2");
        cut.Find("form").Submit();
        // The mismatch is reported without waiting, so the page catches it before any request is
        // sent.
        Assert.Contains("De to passwords er ikke ens", cut.Markup);

        cut.Find("#password2").Change("Hemmelig1");
        cut.Find("form").Submit();
        cut.WaitForAssertion(() => Assert.Contains("Error: Der findes allerede en konto med admin@veltaren.local.", cut.Markup));
    }

    [Fact]
    public async Task ConfirmEmail_accepts_only_the_token_issued_for_the_e_mail()
    {
        // Registering through the service leaves a user whose ConfirmToken is set and whose e-mail
        // is not yet confirmed.
        await Get<IAuthenticationService>().RegisterAsync("bo", "bo@example.dk", "Hemmelig1", "Bo", "Lund");

        var wrong = Open("/confirmemail/bo@example.dk/forkert");
        wrong.WaitForAssertion(() => Assert.Contains("Error!", wrong.Markup));
        Assert.False(StandInUser("bo@example.dk").EmailConfirmed);

        // The link is built from the token stored with the user, which the API otherwise only
        // writes to its console.
        var right = Open($"/confirmemail/bo@example.dk/{StandInUser("bo@example.dk").ConfirmToken}");
        right.WaitForAssertion(() => Assert.Contains("Din email er nu verificeret!", right.Markup));
        Assert.True(StandInUser("bo@example.dk").EmailConfirmed);
    }

    [Fact]
    public async Task Login_shows_the_error_for_a_wrong_password_and_signs_in_with_the_right_one()
    {
        var cut = Open("/login");
        // Each step runs through cut.InvokeAsync on the renderer's dispatcher and is awaited
        // before the next one starts.
        await cut.InvokeAsync(() => cut.Find("#email").Change("admin@veltaren.local"));
        await cut.InvokeAsync(() => cut.Find("#password").Change("forkert"));
        await cut.InvokeAsync(() => cut.Find("form").Submit());
        cut.WaitForAssertion(() => Assert.Contains("Error: Forkert email eller password.", cut.Markup));
        Assert.False(await SignedIn());

        // Only the password changes, and the e-mail typed above stays in the form.
        await cut.InvokeAsync(() => cut.Find("#password").Change("Admin123!"));
        await cut.InvokeAsync(() => cut.Find("form").Submit());
        // A successful login goes to the root and keeps the JWT under the key token in local
        // storage.
        cut.WaitForAssertion(() => Assert.Equal("http://localhost/", Navigation.Uri));
        Assert.True(LocalStorage.Items.ContainsKey("token"));
        Assert.True(await SignedIn());
        cut.WaitForAssertion(() => Assert.Contains("admin", cut.FindComponent<HeaderDropDownUser>().Markup));
    }

    [Fact]
    public async Task Logout_ends_the_session()
    {
        // Signing in through the service first gives the logout page a session to end.
        await Get<IAuthenticationService>().AuthenticateAsync("admin@veltaren.local", "Admin123!");
        Assert.True(await SignedIn());

        var cut = Open("/logout");

        cut.WaitForAssertion(() => Assert.Equal("http://localhost/", Navigation.Uri));
        Assert.False(await SignedIn());
        Assert.False(LocalStorage.Items.ContainsKey("token"));
    }

    [Fact]
    public async Task Forgot_then_reset_password_lets_the_new_password_sign_in()
    {
        await SignUp("lis", "Gammel1");
        await Get<IAuthenticationService>().Logout();

        var forgot = Open("/forgotpassword");
        forgot.Find("#Email").Change("lis@example.dk");
        forgot.Find("form").Submit();
        // The API sets a ResetToken only for a known e-mail but answers alike either way, and the
        // page shows this same wording.
        forgot.WaitForAssertion(() => Assert.Contains("Hvis der findes en konto med angivet email", forgot.Markup));
        var token = StandInUser("lis@example.dk").ResetToken;

        // A token that does not match gets a BadRequest from the API, which the page shows as its
        // error text.
        var wrong = Open("/resetpassword/lis@example.dk/forkert");
        wrong.Find("#Password").Change("Ny12345");
        wrong.Find("#ConfirmPassword").Change("Ny12345");
        wrong.Find("form").Submit();
        wrong.WaitForAssertion(() => Assert.Contains("Der gik noget galt desværre", wrong.Markup));

        var reset = Open($"/resetpassword/lis@example.dk/{token}");
        // Both password inputs must render with type password, so what is typed is masked.
        Assert.All(reset.FindAll("#Password, #ConfirmPassword"), input => Assert.Equal("password", input.GetAttribute("type")));
        reset.Find("#Password").Change("Ny12345");
        reset.Find("#ConfirmPassword").Change("Ny12345");
        reset.Find("form").Submit();
        reset.WaitForAssertion(() => Assert.Contains("Din password er nu ændret", reset.Markup));

        // After the reset, the old password must fail and the new one must succeed.
        Assert.False((await Get<IAuthenticationService>().AuthenticateAsync("lis@example.dk", "Gammel1")).Success);
        Assert.True((await Get<IAuthenticationService>().AuthenticateAsync("lis@example.dk", "Ny12345")).Success);
    }

    [Fact]
    public async Task UserSettings_saves_the_edited_profile()
    {
        var me = await SignUp("mads");

        var cut = Open("/usersettings");
        cut.WaitForElement("#Firstname").Change("Magnus");
        cut.Find("#Education").Change("Datalog");
        // The save is a link styled btn_1 rather than a form submit, and on success the page
        // navigates to confirmupdate.
        cut.Find("a.btn_1").Click();

        cut.WaitForAssertion(() => Assert.Equal("http://localhost/confirmupdate/", Navigation.Uri));
        // Reading the profile back through the contributor service checks the stored row, not just
        // the form.
        var saved = await Get<IContributorService>().GetContributor(me.Id);
        Assert.Equal("Magnus", saved.FirstName);
        Assert.Equal("Datalog", saved.Education);
    }

    [Fact]
    public async Task UserDashboard_lists_the_users_reviews_and_delete_deactivates_one()
    {
        var me = await SignUp("sofie");
        foreach (var title in new[] { "Første", "Anden" })
            await Get<IReviewService>().CreateReview(new ReviewVM { Title = title, InstitutionId = 1, ContributorId = me.Id, RatingId = 4, DatePosted = DateTime.Now, Comment = new() { ReviewCommentary = "<p>Tekst</p>" } });

        var cut = Open("/userdashboard");
        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll(".review_card").Count));
        Assert.Contains("Nordlys Software ApS", cut.Find(".review_card").TextContent);

        // Delete is expected to deactivate the first review rather than remove it. The API's
        // by-contributor route leaves out deactivated reviews, so the service call also finds only
        // one.
        cut.Find(".btn_delete").Click();

        cut.WaitForAssertion(() => Assert.Single(cut.FindAll(".review_card")));
        var all = await Get<IReviewService>().GetReviewsWithDetailsByContributor(me.Id);
        Assert.Single(all);
    }
}
