namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CreateCommentCommand 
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

        [System.Text.Json.Serialization.JsonPropertyName("reviewCommentary")]
        public string ReviewCommentary { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("commentVersion")]
        public int? CommentVersion { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("deactivated")]
        public bool? Deactivated { get; set; }

    }
}
