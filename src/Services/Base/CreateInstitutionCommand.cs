namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as InstitutionDto.
    /// </summary>
    public partial class CreateInstitutionCommand : InstitutionDto
    {
    }
}
