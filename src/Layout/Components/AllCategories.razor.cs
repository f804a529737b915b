/*
 * Loads the full category list once, when the component initializes, and exposes it through
 * categories for the view to render.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using veltaren.dk.BlazorUI.Components.Headers;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Newtonsoft.Json;

namespace veltaren.dk.BlazorUI.Layout.Components;

/// <summary>
/// The category list; its view is AllCategories.razor.
/// </summary>
public partial class AllCategories
{
    [Inject]
    private Blazored.Toast.Services.IToastService toastService { get; set; } = null!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    protected int selectedCategoryId = 0;

    [Inject]
    public ICategoryService CategoryService { get; set; } = null!;

    /// <summary>
    /// Stays null until the await in OnInitializedAsync completes, so a render that happens before
    /// then sees null.
    /// </summary>
    public List<CategoryVM> categories { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        // Replaces the whole list with the service result; the component renders again when this
        // task completes.
        categories = await CategoryService.GetCategoryList();
    }
}
