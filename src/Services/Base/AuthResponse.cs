/*
 * Login response body with JSON names mapped to properties: user id, user name, email, token, a
 * success flag and a message. The token is what gets stored and later decoded to build the
 * signed-in user.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class AuthResponse 
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("userName")]
        public string UserName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("email")]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("token")]
        public string Token { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("success")]
        public bool Success { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("message")]
        public string Message { get; set; }

    }
}
