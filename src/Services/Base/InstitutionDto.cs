/*
 * Carries one institution as JSON. InstitutionDetailsDto and the create and update institution
 * commands inherit these fields, and the search and lookup calls return lists of this type.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class InstitutionDto 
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

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// The attribute maps the property CVR to the key "cvr", which is also the query name
        /// GetInstitutionByCvr uses.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("cvr")]
        public string CVR { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("address")]
        public string Address { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("city")]
        public string City { get; set; }

        /// <summary>
        /// A plain int: a missing key reads as 0, and a JSON null throws JsonException on read.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("postalCode")]
        public int PostalCode { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("website")]
        public string Website { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an institution without an average reads as null rather than 0.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("averageRating")]
        public decimal? AverageRating { get; set; }

    }
}
