namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as RequirementDto.
    /// </summary>
    public partial class RequirementDetailsDto : RequirementDto
    {
    }
}
