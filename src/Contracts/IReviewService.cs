using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Contracts
{
    /// <summary>
    /// Provides methods for managing reviews.
    /// </summary>
    public interface IReviewService
    {
        /// <summary>
        /// The client call takes a nullable sort order, but this always passes a value;
        /// noReviewsToRetrieve and fromDate may be null.
        /// </summary>
        Task<System.Collections.Generic.List<ReviewVM>> GetReviewList(int? noReviewsToRetrieve, DateTime? fromDate, bool sortOrder);
        Task<AdminReviewViewVM> GetAdminReviewList();
        Task<ReviewVM> GetReview(int id);
        /// <summary>
        /// Returns null rather than a review when none is found for that contributor and
        /// institution pair.
        /// </summary>
        Task<ReviewVM?> GetReviewOfInstitutionByContributor(int contributorId, int institutionId);
        Task<System.Collections.Generic.List<ReviewVM>> GetReviewsWithDetailsByInstitution(int institutionId);
        Task<List<ReviewVM>> GetReviewsWithDetailsByContributor(int contributorId);
        Task<Response<Guid>> CreateReview(ReviewVM institution);
        Task<Response<Guid>> UpdateReview(int id, ReviewVM institution);
        Task<Response<Guid>> DeleteReview(int id);
        /// <summary>
        /// The approved flag picks the outcome, so one call covers both.
        /// </summary>
        Task<Response<Guid>> ApproveReview(int id, bool approved);
        Task<Response<Guid>> CancelReview(int id);
    }
}
