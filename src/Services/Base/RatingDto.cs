/*
 * Carries one rating as JSON; RatingDetailsDto and CreateRatingCommand inherit these fields.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class RatingDto 
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("created")]
        public System.DateTime? Created { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("modified")]
        public System.DateTime? Modified { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("createdBy")]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("modifiedBy")]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// A plain int, the same kind of value GetRatingByGradeAsync sends as ratingGrade; a
        /// missing "grade" reads as 0.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("grade")]
        public int Grade { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

    }
}
