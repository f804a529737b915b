namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as CategoryDto.
    /// </summary>
    public partial class CategoryDetailsDto : CategoryDto
    {
    }
}
