namespace veltaren.dk.BlazorUI.Models.Review
{
    /// <summary>
    /// The reviews of the administrator's list, split by their flags.
    /// </summary>
    public class AdminReviewViewVM
    {
        public List<ReviewVM> PendingReviews { get; set; }
        public List<ReviewVM> ApprovedReviews { get; set; }
        public List<ReviewVM> RejectedReviews { get; set; }
        public List<ReviewVM> CancelledReviews { get; set; }
    }
}
