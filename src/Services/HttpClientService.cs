/*
 * Looks up an institution's brand and company-register data from external HTTP services for the
 * UI. BrandSearch finds the first brand matching a name, BrandId turns a brand id into the image
 * source of its first logo, and CvrApi fetches a company record by name. The two brand calls build
 * their requests through CreateRequest, which prefixes the configured Brandfetch base URL and adds
 * the bearer key. CvrApi builds its own URL and sends no key. Every public method returns a
 * Response instead of throwing: a failure becomes Success = false with a message, and exceptions
 * are logged.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution.Brandfetch;
using veltaren.dk.BlazorUI.Models.Institution.CvrAPI;
using veltaren.dk.BlazorUI.Services.Base;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Services
{
    /// <summary>
    /// Inherits the base client and local storage from BaseHttpService, but all three lookups here
    /// are sent through the injected HttpClient instead.
    /// </summary>
    public class HttpClientService : BaseHttpService, IHttpClientService
    {
        private readonly HttpClient _httpClient;
        private readonly IMapper _mapper;
        private readonly ILogger<HttpClientService> _logger;
        private readonly string _apiKey;
        private readonly string _apiUrl;
        private readonly string _cvrApiUrl;

        public HttpClientService(HttpClient httpClient, IClient client, IMapper mapper, ILocalStorageService localStorageService
            , IConfiguration configuration, ILogger<HttpClientService> logger) : base(client, localStorageService)
        {
            _httpClient = httpClient;
            _mapper = mapper;
            _logger = logger;
            // Settings are read once at construction into readonly fields, so a later change to
            // configuration does not reach this instance.
            _apiKey = configuration["Brandfetch:ApiKey"];
            _apiUrl = configuration["Brandfetch:ApiUrl"];
            _cvrApiUrl = configuration["CvrApi:CvrApiUrl"];
        }


        public async Task<Response<BrandSearch>> BrandSearch(string institutionName)
        {
            try
            {
                // Escaping keeps spaces or slashes in the name from breaking the path: "A/S Nord"
                // becomes "search/A%2FS%20Nord". A null name sends just "search/".
                HttpRequestMessage request = CreateRequest(HttpMethod.Get, $"search/{Uri.EscapeDataString(institutionName ?? string.Empty)}");

                HttpResponseMessage response = await _httpClient.SendAsync(request);

                if (response.IsSuccessStatusCode)
                {

                    var content = await response.Content.ReadAsStringAsync();
                    var options = new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true,
                    };
                    // Case-insensitive matching lets JSON field names bind to the model properties
                    // whatever their letter case.
                    var brands = JsonSerializer.Deserialize<List<BrandSearch>>(content, options);

                    // Only the first match is returned, and the rest of the list is dropped.
                    if (brands != null && brands.Count > 0)
                    {
                        return new Response<BrandSearch>
                        {
                            Success = true,
                            Data = brands[0]

                        };
                    }
                }

                // Reached both on a non-success status and on a null or empty result list, so the
                // message is the same in both cases.
                return new Response<BrandSearch>
                {
                    Success = false,
                    Message = "No results found",

                };
            }
            catch (Exception e)
            {
                // Network failures, malformed JSON and any other exception end here. The detail
                // goes only to the log, and the caller gets a generic message.
                _logger.LogError(e, "Error occurred while searching for brand");

                return new Response<BrandSearch>
                {
                    Success = false,
                    Message = "An error occurred while processing your request"
                };
            }
        }

        public async Task<Response<string>> BrandId(string brandId)
        {
            try
            {
                HttpRequestMessage request = CreateRequest(HttpMethod.Get, $"brands/{brandId}");
                HttpResponseMessage response = await _httpClient.SendAsync(request);

                if (response.IsSuccessStatusCode)
                {

                    var content = await response.Content.ReadAsStringAsync();

                    var options = new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true,
                    };
                    var brand = JsonSerializer.Deserialize<BrandApi>(content, options);

                    if (brand != null && brand.Logos != null && brand.Logos.Count > 0)
                    {
                        // Takes the first format of the first logo. If that logo has an empty
                        // format list, the index throws and the catch below returns the generic
                        // error response.
                        var picUrl = brand.Logos[0].Formats[0].Src;
                        return new Response<string>
                        {
                            Success = true,
                            Data = picUrl
                        };

                    }

                }
                return new Response<string>
                {
                    Success = false,
                    Message = "No results found"
                };

            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error occurred while fetching brand ID");

                return new Response<string>
                {
                    Success = false,
                    Message = "An error occurred while processing your request"
                };
            }
        }

        public async Task<Response<CvrApiInstitution>> CvrApi(string institutionName)
        {
            try
            {
                // Built without CreateRequest: the CVR base URL is joined directly with the
                // escaped name, and no Authorization header is added.
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, _cvrApiUrl + Uri.EscapeDataString(institutionName ?? string.Empty));
                // Each lookup identifies the caller with a fixed User-Agent value.
                request.Headers.Add("User-Agent", "veltaren.dk");

                HttpResponseMessage response = await _httpClient.SendAsync(request);

                if (response.IsSuccessStatusCode)
                {

                    var content = await response.Content.ReadAsStringAsync();

                    // Lenient reading: comments in the JSON are skipped and trailing commas are
                    // accepted. WhenWritingNull applies only when writing.
                    var options = new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true,
                        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                        ReadCommentHandling = JsonCommentHandling.Skip,
                        AllowTrailingCommas = true,
                        IgnoreReadOnlyProperties = true,
                        IgnoreReadOnlyFields = true,
                    };

                    var institution = JsonSerializer.Deserialize<CvrApiInstitution>(content, options);

                    // A body of JSON null deserializes to null and is reported as no results.
                    if (institution != null)
                    {

                        return new Response<CvrApiInstitution>
                        {
                            Success = true,
                            Data = institution
                        };

                    }

                }
                return new Response<CvrApiInstitution>
                {
                    Success = false,
                    Message = "No results found"
                };

            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error occurred while fetching institution information");

                return new Response<CvrApiInstitution>
                {
                    Success = false,
                    Message = "An error occurred while processing your request"
                };
            }
        }

        private HttpRequestMessage CreateRequest(HttpMethod method, string endpoint)
        {
            // Base URL and endpoint are joined by plain string concatenation, so the configured
            // Brandfetch URL needs a trailing "/" for "brands/{id}" to form its own path segment.
            // The bearer header is set per request rather than on the shared client's defaults.
            return new HttpRequestMessage(method, _apiUrl + endpoint)
            {
                Headers = { Authorization = new AuthenticationHeaderValue("Bearer", _apiKey) }
            };
        }
    }
}
