// Stand-in for Blazored.Modal's IModalService: shows a component as a modal over the page.
using Microsoft.AspNetCore.Components;

namespace Blazored.Modal.Services;

public interface IModalService
{
    void Show<TComponent>(string title, ModalParameters parameters) where TComponent : IComponent;
}
