/*
 * Keeps a page-level marker in step with the route. On initialization it subscribes to location
 * changes and sends a value for the starting URI, and each later navigation repeats the same
 * mapping and JavaScript call. Dispose detaches the handler, so navigation events stop reaching a
 * discarded instance.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;

namespace veltaren.dk.BlazorUI.Components
{
    public class BodyIdHandler : ComponentBase, IDisposable
    {
        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private NavigationManager Navigation { get; set; }

        protected override void OnInitialized()
        {
            Navigation.LocationChanged += LocationChanged;
            SetBodyId(Navigation.Uri); // Initialize body ID
        }

        private async void LocationChanged(object sender, Microsoft.AspNetCore.Components.Routing.LocationChangedEventArgs e)
        {
            SetBodyId(e.Location);
        }

        private async void SetBodyId(string uri)
        {
            var relativeUri = new Uri(uri).AbsolutePath.ToLower();

            var bodyClass = relativeUri switch
            {
                "/login" => "login_bg",
                "/register" => "register_bg",
                _ => string.Empty
            };
            await JSRuntime.InvokeVoidAsync("setBodyId", bodyClass);
        }

        public void Dispose()
        {
            Navigation.LocationChanged -= LocationChanged;
        }
    }
}
