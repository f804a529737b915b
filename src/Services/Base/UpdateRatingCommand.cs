namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as RatingDto.
    /// </summary>
    public partial class UpdateRatingCommand : RatingDto
    {
    }
}
