namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as CreateRequirementCommand.
    /// </summary>
    public partial class RequirementDto : CreateRequirementCommand
    {
    }
}
