/*
 * Wraps the generated API client for categories. Reads map the client's results into CategoryVM
 * objects with AutoMapper. Writes map a CategoryVM into a create or update command and report the
 * outcome as a Response<Guid>. The client and local storage service are handed to BaseHttpService,
 * which supplies the _client field and ConvertApiExceptions; _mapper is the only state this class
 * adds.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Services
{
    /// <summary>
    /// Category CRUD through the API, mapped to and from CategoryVM; writes turn ApiException into
    /// a failed Response.
    /// </summary>
    public class CategoryService : BaseHttpService, ICategoryService
    {
        private readonly IMapper _mapper;

        public CategoryService(IClient client, IMapper mapper, ILocalStorageService localStorageService) : base(client, localStorageService)
        {
            _mapper = mapper;
        }

        public async Task<List<CategoryVM>> GetCategoryList()
        {
            // Nothing is caught in the read methods, so an ApiException from a read reaches the
            // caller, unlike the writes below.
            var categories = await _client.CategoriesAllAsync();
            return _mapper.Map<List<CategoryVM>>(categories);
        }

        public async Task<CategoryVM> GetCategory(int id)
        {
            var category = await _client.CategoriesGETAsync(id);
            return _mapper.Map<CategoryVM>(category);
        }

        public async Task<Response<Guid>> CreateCategory(CategoryVM category)
        {
            try
            {
                await _client.CategoriesPOSTAsync(_mapper.Map<CreateCategoryCommand>(category));
                // Only Success is set, so the caller is not given the id of the new category.
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> UpdateCategory(int id, CategoryVM category)
        {
            try
            {
                // The PUT takes the id as a string, while GetCategory and DeleteCategory pass the
                // int.
                await _client.CategoriesPUTAsync(id.ToString(), _mapper.Map<UpdateCategoryCommand>(category));
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> DeleteCategory(int id)
        {
            try
            {
                await _client.CategoriesDELETEAsync(id);
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }
    }
}
