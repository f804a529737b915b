/*
 * Both the body posted to the forgot-password endpoint and the type its JSON reply is read into.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class ForgotPasswordRequestDto 
    {
        [System.Text.Json.Serialization.JsonPropertyName("email")]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("message")]
        public string Message { get; set; }

    }
}
