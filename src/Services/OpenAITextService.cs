/*
 * Sends a single prompt to OpenAI's chat completions API and returns the reply text. The
 * constructor sets the endpoint as the base address and a bearer Authorization header on the
 * injected HttpClient, so every request through that client carries them. SpeakToAI wraps the
 * prompt with a fixed Danish system message, posts it as JSON and pulls the reply out of the
 * dynamically parsed response.
 */
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Configurations.Poco;
using veltaren.dk.BlazorUI.Contracts;

namespace veltaren.dk.BlazorUI.Services
{
    public class OpenAITextService : IOpenAITextService
    {
        private readonly HttpClient _httpClient;
        private static readonly string _apiUrl = "https://api.openai.com/v1/chat/completions";
        private static readonly string _apiKey = "";

        public OpenAITextService(HttpClient httpClient, IOptions<OpenAISettings> openAISettings)
        {
            _httpClient = httpClient;
            _httpClient.BaseAddress = new Uri(_apiUrl);
            _httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + _apiKey);
        }

        public async Task<string> SpeakToAI(string prompt)
        {
            // max_tokens of 100 caps the length of the reply, so longer answers come back cut
            // short. A temperature of 0.1 keeps the output close to deterministic.
            var requestData = new
            {
                model = "gpt-4",
                messages = new[] {
                    new {role = "system", content = "Du er en hjælpsom assistent."},
                    new {role = "user", content = prompt}
                },
                max_tokens = 100,
                temperature = 0.1
            };

            var json = JsonConvert.SerializeObject(requestData);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var response = await _httpClient.PostAsync(_apiUrl, content);
            // An error status, such as unauthorized or rate limited, is reported as such.
            response.EnsureSuccessStatusCode();
            string s = await response.Content.ReadAsStringAsync();
            dynamic result = JsonConvert.DeserializeObject<dynamic>(s);
            // Reads the content of the first choice's message. A response with no choices makes
            // this index fail at run time.
            string message = result.choices[0].message.content.ToString();

            return message;

        }
    }
}
