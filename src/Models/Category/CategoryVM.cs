/*
 * Category view model holding an id and a name.
 */
namespace veltaren.dk.BlazorUI.Models.Category
{
    public class CategoryVM
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
