/*
 * Carries one contributor as JSON, each property bound to its attribute's key.
 * ContributorDetailsDto and the create and update contributor commands inherit these fields, so
 * all of them serialize with the same keys.
 */
namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    public partial class ContributorDto 
    {
        /// <summary>
        /// A plain int: a missing "id" reads as 0, and a command always sends it, 0 when unset.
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

        [System.Text.Json.Serialization.JsonPropertyName("aspNetUserId")]
        public string AspNetUserId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("username")]
        public string Username { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("firstName")]
        public string FirstName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("lastName")]
        public string LastName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Nullable, so a missing or null "joinDate" stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("joinDate")]
        public System.DateTime? JoinDate { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("education")]
        public string Education { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("proPosition")]
        public string ProPosition { get; set; }

        /// <summary>
        /// A nullable bool: null, meaning absent or sent as null, stays distinct from an explicit
        /// false, and a command sends null unless the value is set.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("deactivated")]
        public bool? Deactivated { get; set; }

    }
}
