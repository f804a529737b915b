using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Contracts
{
    /// <summary>
    /// Provides methods for interacting with OpenAI Text service.
    /// </summary>
    public interface IOpenAITextService
    {
        /// <summary>
        /// The reply may be null, so callers must check before use.
        /// </summary>
        Task<string?> SpeakToAI(string request);
    }
}
