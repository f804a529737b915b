/*
 * Form model for setting a new password; only the two password fields are validated, and Compare
 * requires them to match, while Email and Token carry no validation attributes and Message and
 * Success hold the outcome.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.Models.Authentication
{
    public class ResetPasswordWM
    {
        public string Email { get; set; }

        public string Token { get; set; }

        [Required(ErrorMessage = "Angiv dit nye password")]
        public string Password { get; set; }

        [Required(ErrorMessage = "Gentag dit nye password")]
        [Compare(nameof(Password), ErrorMessage = "De to passwords er ikke ens")]
        public string ConfirmPassword { get; set; }

        public string Message { get; set; }

        public bool Success { get; set; }
    }
}
