/*
 * Rating view model holding an id and an optional grade.
 */
namespace veltaren.dk.BlazorUI.Models.Rating
{
    public class RatingVM
    {
        public int Id { get; set; }
        public int? Grade { get; set; }
    }
}
