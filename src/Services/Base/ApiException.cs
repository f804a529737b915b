namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// Thrown by Client when the API answers with a non-success status.
    /// </summary>
    public partial class ApiException : System.Exception
    {
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public ApiException(string message, int statusCode, string response, System.Exception innerException)
            : base(message, innerException)
        {
            StatusCode = statusCode;
            Response = response;
        }
    }
}
