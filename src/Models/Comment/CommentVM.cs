namespace veltaren.dk.BlazorUI.Models.Comment
{
    public class CommentVM
    {
        public int Id { get; set; }
        public string ReviewCommentary { get; set; }
        public int? CommentVersion { get; set; }
        public bool? Deactivated { get; set; }
    }
}
