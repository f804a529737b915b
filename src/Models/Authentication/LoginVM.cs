/*
 * Login form model; email must be present and well-formed and the password present, each failure
 * carrying a Danish message.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.Models.Authentication
{
    public class LoginVM
    {
        [Required(ErrorMessage = "Angiv din email")]
        [EmailAddress(ErrorMessage = "Angiv en gyldig email")]
        public string Email { get; set; }

        [Required(ErrorMessage = "Angiv dit password")]
        public string Password { get; set; }
    }
}
