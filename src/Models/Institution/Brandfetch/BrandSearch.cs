namespace veltaren.dk.BlazorUI.Models.Institution.Brandfetch
{
    /// <summary>
    /// One hit of the brand-logo service's search.
    /// </summary>
    public class BrandSearch
    {
        public string BrandId { get; set; }
    }
}
