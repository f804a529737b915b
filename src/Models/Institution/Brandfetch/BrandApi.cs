namespace veltaren.dk.BlazorUI.Models.Institution.Brandfetch
{
    /// <summary>
    /// A brand of the brand-logo service, with its logos.
    /// </summary>
    public class BrandApi
    {
        public List<Logo> Logos { get; set; }
    }

    public class Logo
    {
        public List<Format> Formats { get; set; }
    }

    public class Format
    {
        public string Src { get; set; }
    }
}
