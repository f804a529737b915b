/*
 * Writes an unsigned JWT carrying sub, email and role claims and the given expiry, for tests to
 * place in local storage.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;

namespace veltaren.dk.BlazorUI.Tests.Helpers;

public static class Tokens
{
    public static string Make(string userName, string email, string role, DateTime expires) =>
        new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
            claims: new[] { new Claim("sub", userName), new Claim("email", email), new Claim(ClaimTypes.Role, role) },
            expires: expires));
}
