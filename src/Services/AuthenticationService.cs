/*
 * Wraps the API client calls for signing in, signing out, registering, email confirmation,
 * password recovery and username checks, and turns their results into the app's response objects.
 * Sign-in stores the returned token in browser local storage under the key "token" and then tells
 * the ApiAuthenticationStateProvider that the user logged in; sign-out only notifies that
 * provider. Four of the calls catch ApiException and pass it to ConvertApiExceptions from
 * BaseHttpService. Sign-in catches every exception, while registration and sign-out catch none.
 */
using AutoMapper;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using System;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Providers;
using veltaren.dk.BlazorUI.Services.Base;
using Microsoft.Extensions.Options;

namespace veltaren.dk.BlazorUI.Services
{
    public class AuthenticationService : BaseHttpService, IAuthenticationService
    {
        /// <summary>
        /// Must be an ApiAuthenticationStateProvider at runtime, because AuthenticateAsync and
        /// Logout cast it to that type and the cast throws InvalidCastException otherwise.
        /// </summary>
        private readonly AuthenticationStateProvider _authenticationStateProvider;

        public AuthenticationService(IClient client,
            ILocalStorageService localStorage,
            AuthenticationStateProvider authenticationStateProvider) : base(client, localStorage)
        {
            _authenticationStateProvider = authenticationStateProvider;
        }

        /// <summary>
        /// On success the caller gets only Success = true; the token is stored but not passed back.
        /// </summary>
        public async Task<AuthResponse> AuthenticateAsync(string email, string password)
        {
            try
            {
                AuthRequest authenticationRequest = new AuthRequest { Email = email, Password = password };

                AuthResponse authenticationResponse = await _client.LoginAsync(authenticationRequest);
                // A null or empty token counts as a failed login, and the server's message is
                // passed through unchanged.
                if (!string.IsNullOrEmpty(authenticationResponse.Token))
                {
                    // Stored before the provider is notified, so the token is already in local
                    // storage when LoggedIn runs.
                    await _localStorage.SetItemAsync("token", authenticationResponse.Token);
                    await ((ApiAuthenticationStateProvider)_authenticationStateProvider).LoggedIn();
                    return new AuthResponse { Success = true };
                }
                else
                {
                    return new AuthResponse { Success = false, Message = authenticationResponse.Message };
                }
            }
            catch (Exception ex)
            {
                // Every exception ends up here and is replaced by this generic message, including
                // network failures, a null response and a failed cast of the provider.
                return new AuthResponse { Success = false, Message = "Something went wrong, please try again later!" };
            }
        }

        public async Task Logout()
        {
            // Only calls LoggedOut on the provider; this method removes nothing from local storage
            // itself.
            await ((ApiAuthenticationStateProvider)_authenticationStateProvider).LoggedOut();
        }

        /// <summary>
        /// With no try/catch, an ApiException from registration reaches the caller, and otherwise
        /// the client's RegistrationResponse is returned as it came. First and last names default
        /// to empty strings.
        /// </summary>
        public async Task<RegistrationResponse> RegisterAsync(string userName, string email, string password, string firstName = "",
            string lastName = "")
        {
            RegistrationRequest registerationRequest = new RegistrationRequest
            {
                FirstName = firstName,
                LastName = lastName,
                Email = email,
                UserName = userName,
                Password = password
            };

            var response = await _client.RegisterAsync(registerationRequest);
            return response;
        }

        public async Task<Response<Guid>> EmailVerification(string email, string token)
        {
            try
            {
                // Success carries no Guid value: the email counts as confirmed simply because no
                // ApiException was thrown.
                await _client.ConfirmemailAsync(email, token);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> ForgotPassword(string email)
        {
            try
            {
                ForgotPasswordRequestDto forgotPasswordRequest = new ForgotPasswordRequestDto
                {
                    Email = email,
                    Message = ""
                };

                // The reply is not inspected, so any call that completes without an ApiException
                // counts as success; ResetPassword follows the same rule.
                var response = await _client.ForgotpasswordAsync(forgotPasswordRequest);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> ResetPassword(string email, string token, string password)
        {
            try
            {
                ResetPasswordRequestDto resetPasswordRequest = new ResetPasswordRequestDto { Email = email, Token = token, Password = password, Message = "" };

                var response = await _client.ResetpasswordAsync(resetPasswordRequest);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<UsernameRequest>> CheckUsername(string username)
        {
            try
            {

                // Only the Success flag is copied into the returned object, and every other field
                // of the client response is dropped.
                var response = await _client.CheckUsernameAsync(username);
                if (response.Success)
                {
                    return new Response<UsernameRequest>()
                    {
                        Success = true,
                    };
                }
                else
                {
                    return new Response<UsernameRequest>()
                    {
                        Success = false,
                    };
                }
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<UsernameRequest>(ex);
            }
        }
    }
}
