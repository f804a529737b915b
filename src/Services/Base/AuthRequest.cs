/*
 * Login request body, serialized with the lower-case JSON names email and password.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class AuthRequest 
    {
        [System.Text.Json.Serialization.JsonPropertyName("email")]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("password")]
        public string Password { get; set; }

    }
}
