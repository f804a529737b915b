/*
 * Carries one category as JSON, each property bound to the camelCase key in its attribute.
 * CategoryDetailsDto and the create and update category commands inherit all of these fields.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class CategoryDto 
    {
        /// <summary>
        /// Id is a plain int, so a reply without "id" leaves it at 0, and a command always sends a
        /// value, 0 when unset.
        /// </summary>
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

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; set; }

    }
}
