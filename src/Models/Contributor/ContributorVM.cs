/*
 * Contributor view model with profile fields; JoinDate and Deactivated are nullable, so each can
 * also be left unset.
 */
namespace veltaren.dk.BlazorUI.Models.Contributor
{
    public class ContributorVM
    {
        public int Id { get; set; }
        public string AspNetUserId { get; set; }
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public DateTime? JoinDate { get; set; }
        public string Education { get; set; }
        public string ProPosition { get; set; }
        public bool? Deactivated { get; set; }
    }
}
