// Stand-in for Blazored.Modal's BlazoredModalInstance: one shown modal, cascaded into its component.
namespace Blazored.Modal;

public class BlazoredModalInstance
{
    private readonly Action<BlazoredModalInstance> _close;

    internal BlazoredModalInstance(string title, Type componentType, ModalParameters parameters, Action<BlazoredModalInstance> close)
    {
        Title = title;
        ComponentType = componentType;
        Parameters = parameters.Parameters;
        _close = close;
    }

    public string Title { get; }
    internal Type ComponentType { get; }
    internal Dictionary<string, object> Parameters { get; }

    public Task CloseAsync()
    {
        _close(this);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Here cancelling is just closing and gives no result; in Blazored.Modal, CancelAsync yields a
    /// cancelled ModalResult and CloseAsync an ok one.
    /// </summary>
    public Task CancelAsync() => CloseAsync();
}
