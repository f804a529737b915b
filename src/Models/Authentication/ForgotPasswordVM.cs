/*
 * Form model for requesting a password reset: the email must be given and be valid; Message and
 * Success hold the outcome.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.Models.Authentication
{
    public class ForgotPasswordVM
    {
        [Required(ErrorMessage = "Angiv din email")]
        [EmailAddress(ErrorMessage = "Angiv en gyldig email")]
        public string Email { get; set; }

        public string Message { get; set; }

        public bool Success { get; set; }
    }
}
