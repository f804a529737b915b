using veltaren.dk.BlazorUI.Models.Rating;

namespace veltaren.dk.BlazorUI.Contracts
{
    /// <summary>
    /// Provides methods for managing ratings.
    /// </summary>
    public interface IRatingService
    {
        /// <summary>
        /// Asynchronously retrieves a rating by its grade value.
        /// </summary>
        /// <param name="grade">The grade value of the rating.</param>
        /// <returns>The rating object that matches the specified grade value.</returns>
        Task<RatingVM> GetRatingByGradeValue(int grade);
    }

}
