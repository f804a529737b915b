namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class ApproveReviewCommand 
    {
        [System.Text.Json.Serialization.JsonPropertyName("created")]
        public System.DateTime? Created { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("modified")]
        public System.DateTime? Modified { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("title")]
        public string Title { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("datePosted")]
        public System.DateTime? DatePosted { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("startDate")]
        public System.DateTime? StartDate { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("endDate")]
        public System.DateTime? EndDate { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("approved")]
        public bool? Approved { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("cancelled")]
        public bool? Cancelled { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("rejected")]
        public bool? Rejected { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("dateRequested")]
        public System.DateTime? DateRequested { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("requestComments")]
        public string RequestComments { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("requestingContributorId")]
        public string RequestingContributorId { get; set; }


        [System.Text.Json.Serialization.JsonPropertyName("rating")]
        public RatingDto Rating { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ratingId")]
        public int? RatingId { get; set; }


        [System.Text.Json.Serialization.JsonPropertyName("institution")]
        public InstitutionDto Institution { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("institutionId")]
        public int? InstitutionId { get; set; }


        [System.Text.Json.Serialization.JsonPropertyName("contributor")]
        public ContributorDto Contributor { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("contributorId")]
        public int? ContributorId { get; set; }


        [System.Text.Json.Serialization.JsonPropertyName("comment")]
        public CommentDto Comment { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("commentId")]
        public int? CommentId { get; set; }


        [System.Text.Json.Serialization.JsonPropertyName("requirement")]
        public RequirementDto Requirement { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("requirementId")]
        public int? RequirementId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("dateCreated")]
        public System.DateTime? DateCreated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("dateModified")]
        public System.DateTime? DateModified { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("createdBy")]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("modifiedBy")]
        public string ModifiedBy { get; set; }


    }
}
