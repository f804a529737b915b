namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The outcome of a write: Success, a message for the user and, for validation errors, what the
    /// API said.
    /// </summary>
    public class Response<T>
    {
        public string Message { get; set; }
        public string ValidationErrors { get; set; }
        public bool Success { get; set; } = true;
        public T Data { get; set; }
    }
}
