namespace veltaren.dk.BlazorUI.Configurations.Poco
{
    /// <summary>
    /// The "OpenAISettings" section of appsettings.json.
    /// </summary>
    public class OpenAISettings
    {
        public string ApiKey { get; set; }
    }
}
