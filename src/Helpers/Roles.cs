namespace veltaren.dk.BlazorUI.Helpers
{
    /// <summary>
    /// Static class containing constants representing different roles.
    /// </summary>
    public static class Roles
    {
        /// <summary>
        /// Represents the Administrator role.
        /// </summary>
        public const string Administrator = "Administrator";
        /// <summary>
        /// Represents the Contributor role.
        /// </summary>
        public const string Contributor = "Contributor";
    }

}
