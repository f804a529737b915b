namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as ContributorDto.
    /// </summary>
    public partial class UpdateContributorCommand : ContributorDto
    {
    }
}
