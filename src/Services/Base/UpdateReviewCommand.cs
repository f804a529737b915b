namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as ReviewDto.
    /// </summary>
    public partial class UpdateReviewCommand : ReviewDto
    {
    }
}
