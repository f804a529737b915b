using veltaren.dk.BlazorUI.Models.Institution.Brandfetch;
using veltaren.dk.BlazorUI.Models.Institution.CvrAPI;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Contracts
{
    /// <summary>
    /// Provides methods for making HTTP client requests to external APIs.
    /// </summary>
    public interface IHttpClientService
    {
        /// <summary>
        /// Gets the brand search response based on the specified institution name
        /// </summary>
        /// <param name="institutionName"></param>
        /// <returns></returns>
        Task<Response<BrandSearch>> BrandSearch(string institutionName);
        /// <summary>
        /// Gets the brand id response based on the brand id received
        /// </summary>
        /// <param name="brandId"></param>
        /// <returns></returns>
        Task<Response<string>> BrandId(string brandId);
        /// <summary>
        /// Gets the CVR API response based on the specified institution name.
        /// </summary>
        /// <param name="institutionName"></param>
        /// <returns></returns>
        Task<Response<CvrApiInstitution>> CvrApi(string institutionName);
    }
}
