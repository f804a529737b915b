/*
 * Renders nothing, and as soon as it is initialized it navigates to the login route relative to
 * the app's base address.
 */
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Shared
{
    public class RedirectToLogin : ComponentBase
    {
        [Inject]
        private NavigationManager Navigation { get; set; }

        protected override void OnInitialized()
        {
            Navigation.NavigateTo("login");
        }
    }
}
