/*
 * Declares category operations keyed by int id: reads return CategoryVM values directly, while
 * create, update and delete return a Response wrapping a Guid.
 */
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Models.Category;

namespace veltaren.dk.BlazorUI.Contracts;

public interface ICategoryService
{
    Task<List<CategoryVM>> GetCategoryList();
    Task<CategoryVM> GetCategory(int id);
    Task<Response<Guid>> CreateCategory(CategoryVM category);
    Task<Response<Guid>> UpdateCategory(int id, CategoryVM category);
    Task<Response<Guid>> DeleteCategory(int id);
}
