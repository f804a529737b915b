/*
 * Registration form model validated by data annotations, with Danish error messages for each rule.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.Models.Authentication
{
    public class RegisterVM
    {
        [Required(ErrorMessage = "Angiv dit fornavn")]
        public string FirstName { get; set; }

        [Required(ErrorMessage = "Angiv dit efternavn")]
        public string LastName { get; set; }

        [Required(ErrorMessage = "Angiv din email")]
        [EmailAddress(ErrorMessage = "Angiv en gyldig email")]
        public string Email { get; set; }

        [Required(ErrorMessage = "Angiv et brugernavn")]
        [MinLength(3, ErrorMessage = "Brugernavnet skal have mindst 3 bogstaver")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "Angiv et password")]
        public string Password { get; set; }

        [Required(ErrorMessage = "Gentag dit password")]
        [Compare(nameof(Password), ErrorMessage = "De to passwords er ikke ens")]
        public string Password2 { get; set; }
    }
}
