/*
 * Requirement view model describing what an interview process asked for; each flag is a nullable
 * bool and so can be true, false or unset, and several flags have a free-text description beside
 * them, such as CodeChallenge with CodeChallengeDescription, with counts for interviews and
 * references.
 */
namespace veltaren.dk.BlazorUI.Models.Requirement
{
    public class RequirementVM
    {
        public int Id { get; set; }
        public bool? IqTest { get; set; }
        public bool? PersonalityTest { get; set; }
        public bool? EducationCertificate { get; set; }
        public bool? ExamGrades { get; set; }
        public bool? PersonalImage { get; set; }
        public bool? PersonalVideo { get; set; }
        public string Miscellaneous { get; set; }
        public bool? CriminalRecord { get; set; }
        public bool? BackgroundCheck { get; set; }
        public bool? CodeChallenge { get; set; }
        public string CodeChallengeDescription { get; set; }
        public bool? CodeProject { get; set; }
        public string CodeProjectDescription { get; set; }
        public int? NumberOfJobInterviews { get; set; }
        public string JobInterviewsDescription { get; set; }
        public int? NumberOfReferences { get; set; }
        public string ReferencesDescription { get; set; }
    }
}
