/*
 * The JWT is only decoded, and expiry is the one check made here. LoggedIn re-reads storage, so
 * the token must be stored before it is called; LoggedOut deletes the token and announces an
 * anonymous user.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Authorization;

namespace veltaren.dk.BlazorUI.Providers
{
    /// <summary>
    /// Builds the signed-in user from the JWT that AuthenticationService stores under "token";
    /// anonymous when there is none or it has expired.
    /// </summary>
    public class ApiAuthenticationStateProvider : AuthenticationStateProvider
    {
        private readonly ILocalStorageService _localStorage;
        private readonly JwtSecurityTokenHandler _jwtSecurityTokenHandler = new JwtSecurityTokenHandler();

        public ApiAuthenticationStateProvider(ILocalStorageService localStorage)
        {
            _localStorage = localStorage;
        }

        public override async Task<AuthenticationState> GetAuthenticationStateAsync()
        {
            return new AuthenticationState(await GetUser());
        }

        public async Task LoggedIn()
        {
            // Tells subscribed components that the user changed, so authorized views render again.
            NotifyAuthenticationStateChanged(Task.FromResult(new AuthenticationState(await GetUser())));
        }

        public async Task LoggedOut()
        {
            await _localStorage.RemoveItemAsync("token");
            NotifyAuthenticationStateChanged(Task.FromResult(new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity()))));
        }

        private async Task<ClaimsPrincipal> GetUser()
        {
            var savedToken = await _localStorage.GetItemAsync<string>("token");
            if (string.IsNullOrWhiteSpace(savedToken))
                return new ClaimsPrincipal(new ClaimsIdentity());

            var tokenContent = _jwtSecurityTokenHandler.ReadJwtToken(savedToken);
            // ValidTo is in UTC and is compared with UTC now; an expired token gives an anonymous
            // user although it stays in storage.
            if (tokenContent.ValidTo < DateTime.UtcNow)
                return new ClaimsPrincipal(new ClaimsIdentity());

            var claims = tokenContent.Claims.ToList();
            // Adds the token subject as the Name claim, so the identity's Name returns the
            // subject.
            claims.Add(new Claim(ClaimTypes.Name, tokenContent.Subject));
            // A non-empty authentication type makes IsAuthenticated true, while the empty
            // ClaimsIdentity used above counts as anonymous.
            return new ClaimsPrincipal(new ClaimsIdentity(claims, "jwt"));
        }
    }
}
