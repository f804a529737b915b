/*
 * Holds a title and a description, each with a flag recording whether it was modified.
 */
namespace veltaren.dk.BlazorUI.Models.AI
{
    public class OpenAIDto
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsTitleModified { get; set; }
        public bool IsDescriptionModified { get; set; }
    }
}
