/*
 * Comment view model holding an id and the review text.
 */
namespace veltaren.dk.BlazorUI.Models.Comment
{
    public class CommentVM
    {
        public int Id { get; set; }
        public string ReviewCommentary { get; set; }
    }
}
