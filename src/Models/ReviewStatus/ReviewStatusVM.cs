/*
 * Lists the states a review can be in, each with an explicit integer value.
 */
namespace veltaren.dk.BlazorUI.Models.ReviewStatus
{
    public enum ReviewStatusVM 
    {
        /// <summary>
        /// Zero, so this is the value of any status field that was never set.
        /// </summary>
        None = 0,
        Pending = 1,
        Approved = 2,
        Rejected = 3,
        Cancelled = 4
    }

}
