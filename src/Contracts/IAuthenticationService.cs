/*
 * Declares the asynchronous account operations the UI calls: sign-in, registration, email
 * verification, password recovery and reset, username lookup and logout.
 */
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Contracts;

public interface IAuthenticationService
{
    Task<AuthResponse> AuthenticateAsync(string email, string password);
    Task<RegistrationResponse> RegisterAsync(string userName, string email, string password, string firstName, string lastName);
    Task<Response<Guid>> EmailVerification(string email, string token);
    Task<Response<Guid>> ForgotPassword(string email);
    Task<Response<Guid>> ResetPassword(string email, string token, string password);
    /// <summary>
    /// Looks up by email, not by user name.
    /// </summary>
    Task<Response<UsernameRequest>> CheckUsername(string email);
    Task Logout();
}
