// Stand-in for the backend's sign-in service: a plain in-memory user store behind the account routes
// the app's Client calls. No mail can be sent here, so the confirmation and reset links are written
// to the console. Tokens are JWTs signed with the key in appsettings.json.
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.IdentityModel.Tokens;

namespace Api;

public class User
{
    public string Id { get; set; } = Guid.NewGuid().ToString();
    public string UserName { get; set; }
    public string Email { get; set; }
    public string Password { get; set; }
    public string[] Roles { get; set; }
    public bool EmailConfirmed { get; set; }
    public string ConfirmToken { get; set; }
    public string ResetToken { get; set; }
}

/// <summary>
/// The users, starting with the one Administrator of the settings, who is also a contributor.
/// </summary>
public class Accounts
{
    public List<User> Users { get; } = new();

    public Accounts(IConfiguration configuration, Store store)
    {
        var admin = configuration.GetSection("Administrator");
        var user = new User { UserName = admin["UserName"], Email = admin["Email"], Password = admin["Password"], Roles = new[] { "Administrator" }, EmailConfirmed = true };
        Users.Add(user);
        store.Add("contributors", new JsonObject
        {
            ["aspNetUserId"] = user.Id, ["username"] = user.UserName, ["email"] = user.Email,
            ["firstName"] = admin["FirstName"], ["lastName"] = admin["LastName"], ["joinDate"] = DateTime.UtcNow.ToString("o"), ["deactivated"] = false
        });
    }

    public User ByEmail(string email) => Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));

    public User ByUserName(string userName) => Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));
}

public static class AuthRoutes
{
    public record Login(string Email, string Password);
    public record Registration(string FirstName, string LastName, string Email, string UserName, string Password);
    public record Reset(string Email, string Token, string Password, string Message);

    public static void Map(WebApplication app)
    {
        var appUrl = app.Configuration["AppUrl"];

        app.MapPost("/api/Auth/register", (Accounts accounts, Registration request) =>
        {
            if (accounts.ByUserName(request.UserName) != null)
                return Results.Ok(new { success = false, message = $"Brugernavnet {request.UserName} er optaget." });
            if (accounts.ByEmail(request.Email) != null)
                return Results.Ok(new { success = false, message = $"Der findes allerede en konto med {request.Email}." });

            var user = new User { UserName = request.UserName, Email = request.Email, Password = request.Password, Roles = new[] { "Contributor" }, ConfirmToken = Guid.NewGuid().ToString("N") };
            accounts.Users.Add(user);
            Console.WriteLine($"Confirm e-mail: {appUrl}/confirmemail/{user.Email}/{user.ConfirmToken}");
            return Results.Ok(new { userId = user.Id, success = true });
        });

        app.MapGet("/api/Auth/confirmemail", (Accounts accounts, string email, string token) =>
        {
            var user = accounts.ByEmail(email);
            if (user == null || user.ConfirmToken == null || user.ConfirmToken != token)
                return Results.BadRequest(new { success = false, message = "Ugyldigt link." });
            user.EmailConfirmed = true;
            user.ConfirmToken = null;
            return Results.Ok(new { userId = user.Id, success = true });
        });

        app.MapPost("/api/Auth/login", (Accounts accounts, IConfiguration configuration, Login request) =>
        {
            var user = accounts.ByEmail(request.Email);
            if (user == null || user.Password != request.Password)
                return Results.Ok(new { success = false, message = "Forkert email eller password." });
            if (!user.EmailConfirmed)
                return Results.Ok(new { success = false, message = "Du skal først bekræfte din email." });
            return Results.Ok(new { id = user.Id, userName = user.UserName, email = user.Email, token = Token(user, configuration.GetSection("Jwt")), success = true });
        });

        app.MapPost("/api/Auth/forgotpassword", (Accounts accounts, Reset request) =>
        {
            if (accounts.ByEmail(request.Email) is User user)
            {
                user.ResetToken = Guid.NewGuid().ToString("N");
                Console.WriteLine($"Reset password: {appUrl}/resetpassword/{user.Email}/{user.ResetToken}");
            }
            return Results.Ok(request);
        });

        app.MapPost("/api/Auth/resetpassword", (Accounts accounts, Reset request) =>
        {
            var user = accounts.ByEmail(request.Email);
            if (user == null || user.ResetToken == null || user.ResetToken != request.Token || string.IsNullOrEmpty(request.Password))
                return Results.BadRequest(request with { Message = "Ugyldigt link." });
            user.Password = request.Password;
            user.ResetToken = null;
            return Results.Ok(request with { Password = null });
        });

        app.MapGet("/api/Auth/checkusername", (Accounts accounts, string username) =>
            Results.Ok(new { username, success = accounts.ByUserName(username) != null }));
    }

    private static string Token(User user, IConfigurationSection jwt)
    {
        var claims = new List<Claim> { new(JwtRegisteredClaimNames.Sub, user.UserName), new(JwtRegisteredClaimNames.Email, user.Email), new("uid", user.Id) };
        claims.AddRange(user.Roles.Select(role => new Claim(ClaimTypes.Role, role)));
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"]));
        var token = new JwtSecurityToken(jwt["Issuer"], jwt["Issuer"], claims,
            expires: DateTime.UtcNow.AddMinutes(int.Parse(jwt["DurationInMinutes"])),
            signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));
        return new JwtSecurityTokenHandler().WriteToken(token);
    }
}
