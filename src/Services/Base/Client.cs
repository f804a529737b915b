/*
 * Turns the API's endpoints into typed async calls over one injected HttpClient. Each endpoint
 * comes as a pair: the overload without a token passes CancellationToken.None to the full one. The
 * full one builds a relative path, escaping ids in the path and optional values through Query, and
 * hands the HTTP method, path and optional body to SendAsync. SendAsync writes the body as JSON,
 * sends it and reads the whole reply as text. It throws ApiException on a non-success status and
 * otherwise parses the text into the requested type. Calls that return a plain Task ask for
 * object, so their reply body is dropped.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;

namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// IClient over the HttpClient it is given: JSON as the DTOs' attributes name it, relative
    /// addresses under the HttpClient's base address, and an ApiException for any non-success status.
    /// </summary>
    public partial class Client : IClient
    {
        /// <summary>
        /// Web defaults give camelCase names, case-insensitive matching on read and numbers read
        /// from quoted strings; the DTOs' JsonPropertyName attributes take precedence over the
        /// naming policy. Being static, one options object is shared by every instance and call.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);
        /// <summary>
        /// Every request goes through this client. Its BaseAddress must be set, because every path
        /// below is relative and HttpClient rejects a relative URI without one.
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// The client is stored as given; a null is not checked here and only fails at the first
        /// call's SendAsync.
        /// </summary>
        public Client(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Returns the very instance calls go through, so headers or settings changed on it apply
        /// to every later call.
        /// </summary>
        public HttpClient HttpClient => _httpClient;

        /// <summary>
        /// Without a token the call can't be cancelled and ends only on a reply, a failure or the
        /// HttpClient's timeout.
        /// </summary>
        public Task<string> EnvironmentAsync() => EnvironmentAsync(CancellationToken.None);
        /// <summary>
        /// The body is parsed as JSON into string, so it must be a quoted JSON string; bare text
        /// makes JsonSerializer throw a JsonException instead of returning it.
        /// </summary>
        public Task<string> EnvironmentAsync(CancellationToken cancellationToken) => SendAsync<string>(HttpMethod.Get, "api/Environment", null, cancellationToken);

        public Task<AuthResponse> LoginAsync(AuthRequest body) => LoginAsync(body, CancellationToken.None);
        /// <summary>
        /// Any non-success status comes back as an ApiException carrying the status and body, never
        /// as an AuthResponse.
        /// </summary>
        public Task<AuthResponse> LoginAsync(AuthRequest body, CancellationToken cancellationToken) => SendAsync<AuthResponse>(HttpMethod.Post, "api/Auth/login", body, cancellationToken);

        public Task<RegistrationResponse> RegisterAsync(RegistrationRequest body) => RegisterAsync(body, CancellationToken.None);
        public Task<RegistrationResponse> RegisterAsync(RegistrationRequest body, CancellationToken cancellationToken) => SendAsync<RegistrationResponse>(HttpMethod.Post, "api/Auth/register", body, cancellationToken);

        public Task<RegistrationResponse> ConfirmemailAsync(string email, string token) => ConfirmemailAsync(email, token, CancellationToken.None);
        /// <summary>
        /// Both values go into the query through Query, so a token with '+', '/' or '=' is sent as
        /// %2B, %2F or %3D and arrives intact. A null email or token drops that pair entirely.
        /// </summary>
        public Task<RegistrationResponse> ConfirmemailAsync(string email, string token, CancellationToken cancellationToken) => SendAsync<RegistrationResponse>(HttpMethod.Get, "api/Auth/confirmemail" + Query(("email", email), ("token", token)), null, cancellationToken);

        public Task<ForgotPasswordRequestDto> ForgotpasswordAsync(ForgotPasswordRequestDto body) => ForgotpasswordAsync(body, CancellationToken.None);
        /// <summary>
        /// The reply is read into a new instance of the same DTO type that was sent; the body
        /// passed in is only serialized.
        /// </summary>
        public Task<ForgotPasswordRequestDto> ForgotpasswordAsync(ForgotPasswordRequestDto body, CancellationToken cancellationToken) => SendAsync<ForgotPasswordRequestDto>(HttpMethod.Post, "api/Auth/forgotpassword", body, cancellationToken);

        public Task<ResetPasswordRequestDto> ResetpasswordAsync(ResetPasswordRequestDto body) => ResetpasswordAsync(body, CancellationToken.None);
        public Task<ResetPasswordRequestDto> ResetpasswordAsync(ResetPasswordRequestDto body, CancellationToken cancellationToken) => SendAsync<ResetPasswordRequestDto>(HttpMethod.Post, "api/Auth/resetpassword", body, cancellationToken);

        public Task<UsernameRequest> CheckUsernameAsync(string username) => CheckUsernameAsync(username, CancellationToken.None);
        public Task<UsernameRequest> CheckUsernameAsync(string username, CancellationToken cancellationToken) => SendAsync<UsernameRequest>(HttpMethod.Get, "api/Auth/checkusername" + Query(("username", username)), null, cancellationToken);

        public Task<ICollection<CategoryDto>> CategoriesAllAsync() => CategoriesAllAsync(CancellationToken.None);
        /// <summary>
        /// A JSON array is read into the collection. An empty or whitespace-only body yields null,
        /// not an empty collection, so callers must handle null.
        /// </summary>
        public Task<ICollection<CategoryDto>> CategoriesAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<CategoryDto>>(HttpMethod.Get, "api/Categories", null, cancellationToken);

        public Task CategoriesPOSTAsync(CreateCategoryCommand body) => CategoriesPOSTAsync(body, CancellationToken.None);
        /// <summary>
        /// SendAsync&lt;object&gt; returns default whatever the reply holds, so only the status
        /// matters here.
        /// </summary>
        public Task CategoriesPOSTAsync(CreateCategoryCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Categories", body, cancellationToken);

        public Task<CategoryDetailsDto> CategoriesGETAsync(int id) => CategoriesGETAsync(id, CancellationToken.None);
        /// <summary>
        /// Digits need no escaping, so id 42 gives api/Categories/42.
        /// </summary>
        public Task<CategoryDetailsDto> CategoriesGETAsync(int id, CancellationToken cancellationToken) => SendAsync<CategoryDetailsDto>(HttpMethod.Get, "api/Categories/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task CategoriesPUTAsync(string id, UpdateCategoryCommand body) => CategoriesPUTAsync(id, body, CancellationToken.None);
        /// <summary>
        /// Here the id is a string, so escaping matters: "a/b" becomes api/Categories/a%2Fb rather
        /// than an extra path segment. A null id throws NullReferenceException at id.ToString()
        /// before any request is sent.
        /// </summary>
        public Task CategoriesPUTAsync(string id, UpdateCategoryCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Categories/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task CategoriesDELETEAsync(int id) => CategoriesDELETEAsync(id, CancellationToken.None);
        public Task CategoriesDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Categories/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ICollection<CommentDto>> CommentsAllAsync() => CommentsAllAsync(CancellationToken.None);
        public Task<ICollection<CommentDto>> CommentsAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<CommentDto>>(HttpMethod.Get, "api/Comments", null, cancellationToken);

        public Task CommentsPOSTAsync(CreateCommentCommand body) => CommentsPOSTAsync(body, CancellationToken.None);
        public Task CommentsPOSTAsync(CreateCommentCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Comments", body, cancellationToken);

        public Task<CommentDetailsDto> CommentsGETAsync(int id) => CommentsGETAsync(id, CancellationToken.None);
        public Task<CommentDetailsDto> CommentsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<CommentDetailsDto>(HttpMethod.Get, "api/Comments/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task CommentsPUTAsync(string id, UpdateCommentCommand body) => CommentsPUTAsync(id, body, CancellationToken.None);
        public Task CommentsPUTAsync(string id, UpdateCommentCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Comments/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task CommentsDELETEAsync(int id) => CommentsDELETEAsync(id, CancellationToken.None);
        public Task CommentsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Comments/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ICollection<ContributorDto>> ContributorsAllAsync() => ContributorsAllAsync(CancellationToken.None);
        public Task<ICollection<ContributorDto>> ContributorsAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<ContributorDto>>(HttpMethod.Get, "api/Contributors", null, cancellationToken);

        public Task ContributorsPOSTAsync(CreateContributorCommand body) => ContributorsPOSTAsync(body, CancellationToken.None);
        public Task ContributorsPOSTAsync(CreateContributorCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Contributors", body, cancellationToken);

        public Task<ContributorDetailsDto> ContributorsGETAsync(int id) => ContributorsGETAsync(id, CancellationToken.None);
        public Task<ContributorDetailsDto> ContributorsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<ContributorDetailsDto>(HttpMethod.Get, "api/Contributors/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task ContributorsPUTAsync(string id, UpdateContributorCommand body) => ContributorsPUTAsync(id, body, CancellationToken.None);
        public Task ContributorsPUTAsync(string id, UpdateContributorCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Contributors/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task ContributorsDELETEAsync(int id) => ContributorsDELETEAsync(id, CancellationToken.None);
        public Task ContributorsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Contributors/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ContributorDetailsDto> GetContributorByEmailAsync(string email) => GetContributorByEmailAsync(email, CancellationToken.None);
        /// <summary>
        /// The email goes in the query, not the path, and its '@' is escaped to %40.
        /// </summary>
        public Task<ContributorDetailsDto> GetContributorByEmailAsync(string email, CancellationToken cancellationToken) => SendAsync<ContributorDetailsDto>(HttpMethod.Get, "api/Contributors/GetContributorByEmail" + Query(("email", email)), null, cancellationToken);

        public Task<ICollection<InstitutionDto>> InstitutionsAllAsync() => InstitutionsAllAsync(CancellationToken.None);
        public Task<ICollection<InstitutionDto>> InstitutionsAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<InstitutionDto>>(HttpMethod.Get, "api/Institutions", null, cancellationToken);

        public Task InstitutionsPOSTAsync(CreateInstitutionCommand body) => InstitutionsPOSTAsync(body, CancellationToken.None);
        public Task InstitutionsPOSTAsync(CreateInstitutionCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Institutions", body, cancellationToken);

        public Task<InstitutionDetailsDto> InstitutionsGETAsync(int id) => InstitutionsGETAsync(id, CancellationToken.None);
        public Task<InstitutionDetailsDto> InstitutionsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<InstitutionDetailsDto>(HttpMethod.Get, "api/Institutions/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task InstitutionsPUTAsync(string id, UpdateInstitutionCommand body) => InstitutionsPUTAsync(id, body, CancellationToken.None);
        public Task InstitutionsPUTAsync(string id, UpdateInstitutionCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Institutions/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task InstitutionsDELETEAsync(int id) => InstitutionsDELETEAsync(id, CancellationToken.None);
        public Task InstitutionsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Institutions/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ICollection<InstitutionDto>> GetInstitutionByCvrAsync(string cvr) => GetInstitutionByCvrAsync(cvr, CancellationToken.None);
        public Task<ICollection<InstitutionDto>> GetInstitutionByCvrAsync(string cvr, CancellationToken cancellationToken) => SendAsync<ICollection<InstitutionDto>>(HttpMethod.Get, "api/Institutions/GetInstitutionByCvr" + Query(("cvr", cvr)), null, cancellationToken);

        public Task<ICollection<InstitutionDto>> GetInstitutionsByNameAsync(string name) => GetInstitutionsByNameAsync(name, CancellationToken.None);
        public Task<ICollection<InstitutionDto>> GetInstitutionsByNameAsync(string name, CancellationToken cancellationToken) => SendAsync<ICollection<InstitutionDto>>(HttpMethod.Get, "api/Institutions/GetInstitutionsByName" + Query(("name", name)), null, cancellationToken);

        public Task<ICollection<InstitutionDto>> SearchInstitutionsAsync(string searchText) => SearchInstitutionsAsync(searchText, CancellationToken.None);
        /// <summary>
        /// Query escapes the text, so spaces become %20 and '&amp;' becomes %26, and the text stays
        /// one parameter. A null searchText drops the pair and leaves the path ending in a bare
        /// '?'.
        /// </summary>
        public Task<ICollection<InstitutionDto>> SearchInstitutionsAsync(string searchText, CancellationToken cancellationToken) => SendAsync<ICollection<InstitutionDto>>(HttpMethod.Get, "api/Institutions/SearchInstitutions" + Query(("searchText", searchText)), null, cancellationToken);

        public Task<ICollection<RatingDto>> RatingsAllAsync() => RatingsAllAsync(CancellationToken.None);
        public Task<ICollection<RatingDto>> RatingsAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<RatingDto>>(HttpMethod.Get, "api/Ratings", null, cancellationToken);

        public Task RatingsPOSTAsync(CreateRatingCommand body) => RatingsPOSTAsync(body, CancellationToken.None);
        public Task RatingsPOSTAsync(CreateRatingCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Ratings", body, cancellationToken);

        public Task<RatingDetailsDto> RatingsGETAsync(int id) => RatingsGETAsync(id, CancellationToken.None);
        public Task<RatingDetailsDto> RatingsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<RatingDetailsDto>(HttpMethod.Get, "api/Ratings/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task RatingsPUTAsync(string id, UpdateRatingCommand body) => RatingsPUTAsync(id, body, CancellationToken.None);
        public Task RatingsPUTAsync(string id, UpdateRatingCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Ratings/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task RatingsDELETEAsync(int id) => RatingsDELETEAsync(id, CancellationToken.None);
        public Task RatingsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Ratings/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<RatingDetailsDto> GetRatingByGradeAsync(int ratingGrade) => GetRatingByGradeAsync(ratingGrade, CancellationToken.None);
        /// <summary>
        /// The int is boxed for Query and is never null, so it is always sent: grade 3 gives
        /// api/Ratings/GetRatingByGrade?ratingGrade=3.
        /// </summary>
        public Task<RatingDetailsDto> GetRatingByGradeAsync(int ratingGrade, CancellationToken cancellationToken) => SendAsync<RatingDetailsDto>(HttpMethod.Get, "api/Ratings/GetRatingByGrade" + Query(("ratingGrade", ratingGrade)), null, cancellationToken);

        public Task<ICollection<RequirementDto>> RequirementsAllAsync() => RequirementsAllAsync(CancellationToken.None);
        public Task<ICollection<RequirementDto>> RequirementsAllAsync(CancellationToken cancellationToken) => SendAsync<ICollection<RequirementDto>>(HttpMethod.Get, "api/Requirements", null, cancellationToken);

        public Task RequirementsPOSTAsync(CreateRequirementCommand body) => RequirementsPOSTAsync(body, CancellationToken.None);
        public Task RequirementsPOSTAsync(CreateRequirementCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Requirements", body, cancellationToken);

        public Task<RequirementDetailsDto> RequirementsGETAsync(int id) => RequirementsGETAsync(id, CancellationToken.None);
        public Task<RequirementDetailsDto> RequirementsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<RequirementDetailsDto>(HttpMethod.Get, "api/Requirements/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task RequirementsPUTAsync(string id, UpdateRequirementCommand body) => RequirementsPUTAsync(id, body, CancellationToken.None);
        public Task RequirementsPUTAsync(string id, UpdateRequirementCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Requirements/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task RequirementsDELETEAsync(int id) => RequirementsDELETEAsync(id, CancellationToken.None);
        public Task RequirementsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Requirements/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ICollection<ReviewDto>> ReviewsAllAsync(int? retriveNo, System.DateTime? fromDate, bool? sortOrder) => ReviewsAllAsync(retriveNo, fromDate, sortOrder, CancellationToken.None);
        /// <summary>
        /// Each filter is optional, and a null one is left out. For example, retriveNo 5, fromDate
        /// null and sortOrder true give api/Reviews?retriveNo=5&amp;sortOrder=True, since
        /// Convert.ToString writes bools as True or False. A set fromDate is written in round-trip
        /// "o" format. With all three null, the path ends in a lone '?'.
        /// </summary>
        public Task<ICollection<ReviewDto>> ReviewsAllAsync(int? retriveNo, System.DateTime? fromDate, bool? sortOrder, CancellationToken cancellationToken) => SendAsync<ICollection<ReviewDto>>(HttpMethod.Get, "api/Reviews" + Query(("retriveNo", retriveNo), ("fromDate", fromDate), ("sortOrder", sortOrder)), null, cancellationToken);

        public Task ReviewsPOSTAsync(CreateReviewCommand body) => ReviewsPOSTAsync(body, CancellationToken.None);
        public Task ReviewsPOSTAsync(CreateReviewCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Post, "api/Reviews", body, cancellationToken);

        public Task<ReviewDetailsDto> ReviewsGETAsync(int id) => ReviewsGETAsync(id, CancellationToken.None);
        public Task<ReviewDetailsDto> ReviewsGETAsync(int id, CancellationToken cancellationToken) => SendAsync<ReviewDetailsDto>(HttpMethod.Get, "api/Reviews/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task ReviewsPUTAsync(string id, UpdateReviewCommand body) => ReviewsPUTAsync(id, body, CancellationToken.None);
        public Task ReviewsPUTAsync(string id, UpdateReviewCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Reviews/" + Uri.EscapeDataString(id.ToString()), body, cancellationToken);

        public Task ReviewsDELETEAsync(int id) => ReviewsDELETEAsync(id, CancellationToken.None);
        public Task ReviewsDELETEAsync(int id, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, "api/Reviews/" + Uri.EscapeDataString(id.ToString()), null, cancellationToken);

        public Task<ReviewByContributorAndInstitutionDto> GetReviewOfInstitutionByContributorAsync(int contributorId, int institutionId) => GetReviewOfInstitutionByContributorAsync(contributorId, institutionId, CancellationToken.None);
        /// <summary>
        /// Both ints are always present and are joined with '&amp;': contributorId 7 and
        /// institutionId 9 give ...?contributorId=7&amp;institutionId=9.
        /// </summary>
        public Task<ReviewByContributorAndInstitutionDto> GetReviewOfInstitutionByContributorAsync(int contributorId, int institutionId, CancellationToken cancellationToken) => SendAsync<ReviewByContributorAndInstitutionDto>(HttpMethod.Get, "api/Reviews/GetReviewOfInstitutionByContributor" + Query(("contributorId", contributorId), ("institutionId", institutionId)), null, cancellationToken);

        public Task<ICollection<ReviewsWithDetailsByInstitutionDto>> GetReviewsWithDetailsByInstitutionAsync(int institutionId) => GetReviewsWithDetailsByInstitutionAsync(institutionId, CancellationToken.None);
        public Task<ICollection<ReviewsWithDetailsByInstitutionDto>> GetReviewsWithDetailsByInstitutionAsync(int institutionId, CancellationToken cancellationToken) => SendAsync<ICollection<ReviewsWithDetailsByInstitutionDto>>(HttpMethod.Get, "api/Reviews/GetReviewsWithDetailsByInstitution" + Query(("institutionId", institutionId)), null, cancellationToken);

        public Task<ICollection<ReviewsWithDetailsByContributorDto>> GetReviewsWithDetailsByContributorAsync(int contributorId) => GetReviewsWithDetailsByContributorAsync(contributorId, CancellationToken.None);
        public Task<ICollection<ReviewsWithDetailsByContributorDto>> GetReviewsWithDetailsByContributorAsync(int contributorId, CancellationToken cancellationToken) => SendAsync<ICollection<ReviewsWithDetailsByContributorDto>>(HttpMethod.Get, "api/Reviews/GetReviewsWithDetailsByContributor" + Query(("contributorId", contributorId)), null, cancellationToken);

        public Task RejectReviewAsync(RejectReviewCommand body) => RejectReviewAsync(body, CancellationToken.None);
        /// <summary>
        /// Rejection and approval are both PUTs with the command as the body and no id in the path.
        /// RejectReviewCommand has the same fields as ApproveReviewCommand, so only the endpoint
        /// tells the two apart.
        /// </summary>
        public Task RejectReviewAsync(RejectReviewCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Reviews/RejectReview", body, cancellationToken);

        public Task ApproveReviewAsync(ApproveReviewCommand body) => ApproveReviewAsync(body, CancellationToken.None);
        public Task ApproveReviewAsync(ApproveReviewCommand body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, "api/Reviews/ApproveReview", body, cancellationToken);

        /// <summary>
        /// Every endpoint goes through this method. It returns default(T) for an empty body or when
        /// T is object, and throws ApiException for any non-success status. HttpClient's own
        /// exceptions (network failure, cancellation, timeout) and a JsonException from a body that
        /// doesn't fit T reach the caller unchanged.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string url, object body, CancellationToken cancellationToken)
        {
            // using disposes the request and its content when the method returns, after the reply
            // has been read.
            using var request = new HttpRequestMessage(method, url);
            // GETs and DELETEs pass null and send no content at all. A body is serialized with its
            // runtime type, so every property the command class has, inherited ones included, is
            // written; a null string is written as JSON null under these options.
            if (body != null)
                request.Content = JsonContent.Create(body, body.GetType(), options: _jsonOptions);

            // The token covers sending and the buffering of the body, which HttpClient does by
            // default before completing. The response is disposed once the result is produced.
            using var response = await _httpClient.SendAsync(request, cancellationToken);
            // The body is read before the status check so that a failed call can pass the server's
            // error text to ApiException.
            var content = await response.Content.ReadAsStringAsync(cancellationToken);
            // Only 200-299 counts as success: a 404, for example, becomes an ApiException with
            // status 404 and the raw body.
            if (!response.IsSuccessStatusCode)
                throw new ApiException($"The HTTP status code of the response was not expected ({(int)response.StatusCode}).", (int)response.StatusCode, content, null);

            // An empty or whitespace body, such as a 204 reply, gives default(T), which is null
            // for every T used here. For object, parsing is skipped entirely, so a write call
            // never fails on its reply body. Otherwise the text is parsed with the shared options.
            return string.IsNullOrWhiteSpace(content) || typeof(T) == typeof(object) ? default : JsonSerializer.Deserialize<T>(content, _jsonOptions);
        }

        /// <summary>
        /// Builds a query string from name and value pairs and skips null values. Names are used as
        /// given and values are escaped. Numbers and bools are formatted with the invariant
        /// culture, so a decimal always uses '.' whatever the user's locale.
        /// </summary>
        private static string Query(params (string Name, object Value)[] parameters)
        {
            // A DateTime? holding a value is boxed as a plain DateTime, so the first branch
            // catches it. It is written in round-trip "o" format, with seven fractional digits and
            // a zone suffix set by its Kind, and its ':' characters are then escaped as %3A.
            var pairs = parameters.Where(p => p.Value != null)
                .Select(p => p.Name + "=" + Uri.EscapeDataString(p.Value is DateTime date ? date.ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            // If every value is null, the result is just "?". One pair gets no '&'.
            return "?" + string.Join("&", pairs);
        }
    }
}
