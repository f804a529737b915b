namespace veltaren.dk.BlazorUI.Models.Institution.CvrAPI
{
    /// <summary>
    /// The company-registry answer for a company name.
    /// </summary>
    public class CvrApiInstitution
    {
        public int Vat { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
    }
}
