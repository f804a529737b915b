/*
 * Review view model used for review forms and review lists; MapperConfig fills it from the review
 * DTOs and turns it into create and update commands. Title and the interview year are required,
 * the year being nullable so that an empty field fails the Required rule. Status is kept as
 * separate nullable flags, and each related entity appears both as a nested view model and as a
 * nullable id.
 */
using System.ComponentModel.DataAnnotations;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Models.Comment;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Models.Requirement;

namespace veltaren.dk.BlazorUI.Models.Review
{
    public class ReviewVM
    {
        public int Id { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        [Required(ErrorMessage = "Du skal angive en titel")]
        public string Title { get; set; }
        [Required(ErrorMessage = "Du skal angive året for jobsamtalen")]
        public int? YearForJobInterview { get; set; }
        public DateTime? DatePosted { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Pending, Approved, Cancelled and Rejected are independent nullable flags;
        /// AdminReviewViewVM sorts reviews into its four lists by these flags.
        /// </summary>
        public bool? Pending { get; set; }
        public bool? Approved { get; set; }
        public bool? Cancelled { get; set; }
        public bool? Rejected { get; set; }
        public bool? Deactivated { get; set; }
        public DateTime? DateRequested { get; set; }
        public string RequestComments { get; set; }
        public string RequestingContributorId { get; set; }
        /// <summary>
        /// Each related entity has a nested view model and a nullable id beside it; Details reads
        /// the nested Institution, Rating and Comment with null checks, so any of them may be
        /// missing.
        /// </summary>
        public RatingVM Rating { get; set; }
        public int? RatingId { get; set; }
        public InstitutionVM Institution { get; set; }
        public int? InstitutionId { get; set; }
        public ContributorVM Contributor { get; set; }
        public int? ContributorId { get; set; }
        public CommentVM Comment { get; set; }
        public int? CommentId { get; set; }
        public RequirementVM Requirement { get; set; }
        public int? RequirementId { get; set; }
        public CategoryVM Category { get; set; }
        public int? CategoryId { get; set; }
    }
}
