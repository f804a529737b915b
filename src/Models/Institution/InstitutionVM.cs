/*
 * Institution view model edited through FormComponent; name, address, city and postal code carry
 * Required rules with Danish messages, and AverageRating is nullable.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.Models.Institution
{
    public class InstitutionVM
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "Angiv navnet på institutionen")]
        public string Name { get; set; }
        public string CVR { get; set; }
        [Required(ErrorMessage = "Angiv adressen")]
        public string Address { get; set; }
        [Required(ErrorMessage = "Angiv by")]
        public string City { get; set; }
        [Required(ErrorMessage = "Angiv post nummer")]
        public int PostalCode { get; set; }
        public string Website { get; set; }
        public string Description { get; set; }
        public decimal? AverageRating { get; set; }
    }
}
