namespace veltaren.dk.BlazorUI.Services.Base
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CreateRequirementCommand 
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

        [System.Text.Json.Serialization.JsonPropertyName("iqTest")]
        public bool? IqTest { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("personalityTest")]
        public bool? PersonalityTest { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("educationCertificate")]
        public bool? EducationCertificate { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("examGrades")]
        public bool? ExamGrades { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("personalImage")]
        public bool? PersonalImage { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("personalVideo")]
        public bool? PersonalVideo { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("miscellaneous")]
        public string Miscellaneous { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("criminalRecord")]
        public bool? CriminalRecord { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("backgroundCheck")]
        public bool? BackgroundCheck { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("codeChallenge")]
        public bool? CodeChallenge { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("codeChallengeDescription")]
        public string CodeChallengeDescription { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("codeProject")]
        public bool? CodeProject { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("codeProjectDescription")]
        public string CodeProjectDescription { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("numberOfJobInterviews")]
        public int? NumberOfJobInterviews { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("jobInterviewsDescription")]
        public string JobInterviewsDescription { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("numberOfReferences")]
        public int? NumberOfReferences { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("referencesDescription")]
        public string ReferencesDescription { get; set; }

    }
}
