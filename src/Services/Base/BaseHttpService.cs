/*
 * Base for the data services: it holds the API client and local storage and turns API errors into
 * failed Response objects with a Danish message.
 */
using Blazored.LocalStorage;

namespace veltaren.dk.BlazorUI.Services.Base
{
    public class BaseHttpService
    {
        protected IClient _client;
        protected readonly ILocalStorageService _localStorage;

        public BaseHttpService(IClient client, ILocalStorageService localStorage)
        {
            _client = client;
            _localStorage = localStorage;
        }

        /// <summary>
        /// Turns an API error into a failed Response whose message tells the status apart.
        /// </summary>
        protected Response<T> ConvertApiExceptions<T>(ApiException ex)
        {
            // A 400 also keeps the API's response body as ValidationErrors, so the form can show
            // what was wrong; a 404 and all other statuses keep only a message.
            if (ex.StatusCode == 400)
            {
                return new Response<T>() { Message = "Der er fejl i de indtastede oplysninger.", ValidationErrors = ex.Response, Success = false };
            }
            else if (ex.StatusCode == 404)
            {
                return new Response<T>() { Message = "Det efterspurgte blev ikke fundet.", Success = false };
            }
            else
            {
                return new Response<T>() { Message = "Noget gik galt, prøv igen senere.", Success = false };
            }
        }
    }
}
