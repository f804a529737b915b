// Stand-in for Blazored.Modal's ModalParameters: the parameters handed to the component a modal shows.
namespace Blazored.Modal;

public class ModalParameters
{
    internal Dictionary<string, object> Parameters { get; } = new();

    public void Add(string parameterName, object value) => Parameters[parameterName] = value;
}
