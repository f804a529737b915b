#pragma warning disable 108 // Disable "CS0108 <member1> hides inherited member <member2>, use the new keyword if hiding was intended." when PropertyNameCaseInsensitive is set to false
#pragma warning disable 114 // Disable "CS0114 <member1> hides inherited member <member2>, add the override keyword to override it" because NSwag always generates code that does not use the 'override' keyword.
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'true' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'

namespace veltaren.dk.BlazorUI.Services.Base
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IClient
    {
        System.Net.Http.HttpClient HttpClient { get; }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> EnvironmentAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> EnvironmentAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<AuthResponse> LoginAsync(AuthRequest body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<AuthResponse> LoginAsync(AuthRequest body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RegistrationResponse> RegisterAsync(RegistrationRequest body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RegistrationResponse> RegisterAsync(RegistrationRequest body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RegistrationResponse> ConfirmemailAsync(string email, string token);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RegistrationResponse> ConfirmemailAsync(string email, string token, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ForgotPasswordRequestDto> ForgotpasswordAsync(ForgotPasswordRequestDto body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ForgotPasswordRequestDto> ForgotpasswordAsync(ForgotPasswordRequestDto body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResetPasswordRequestDto> ResetpasswordAsync(ResetPasswordRequestDto body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResetPasswordRequestDto> ResetpasswordAsync(ResetPasswordRequestDto body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsernameRequest> CheckUsernameAsync(string username);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<UsernameRequest> CheckUsernameAsync(string username, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CategoryDto>> CategoriesAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CategoryDto>> CategoriesAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesPOSTAsync(CreateCategoryCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesPOSTAsync(CreateCategoryCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CategoryDetailsDto> CategoriesGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CategoryDetailsDto> CategoriesGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesPUTAsync(string id, UpdateCategoryCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesPUTAsync(string id, UpdateCategoryCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CategoriesDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CommentDto>> CommentsAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CommentDto>> CommentsAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsPOSTAsync(CreateCommentCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsPOSTAsync(CreateCommentCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CommentDetailsDto> CommentsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CommentDetailsDto> CommentsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsPUTAsync(string id, UpdateCommentCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsPUTAsync(string id, UpdateCommentCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task CommentsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ContributorDto>> ContributorsAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ContributorDto>> ContributorsAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsPOSTAsync(CreateContributorCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsPOSTAsync(CreateContributorCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ContributorDetailsDto> ContributorsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ContributorDetailsDto> ContributorsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsPUTAsync(string id, UpdateContributorCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsPUTAsync(string id, UpdateContributorCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ContributorsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ContributorDetailsDto> GetContributorByEmailAsync(string email);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ContributorDetailsDto> GetContributorByEmailAsync(string email, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> InstitutionsAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> InstitutionsAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsPOSTAsync(CreateInstitutionCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsPOSTAsync(CreateInstitutionCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<InstitutionDetailsDto> InstitutionsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<InstitutionDetailsDto> InstitutionsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsPUTAsync(string id, UpdateInstitutionCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsPUTAsync(string id, UpdateInstitutionCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task InstitutionsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> GetInstitutionByCvrAsync(string cvr);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> GetInstitutionByCvrAsync(string cvr, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> GetInstitutionsByNameAsync(string name);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> GetInstitutionsByNameAsync(string name, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> SearchInstitutionsAsync(string searchText);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<InstitutionDto>> SearchInstitutionsAsync(string searchText, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RatingDto>> RatingsAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RatingDto>> RatingsAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsPOSTAsync(CreateRatingCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsPOSTAsync(CreateRatingCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RatingDetailsDto> RatingsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RatingDetailsDto> RatingsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsPUTAsync(string id, UpdateRatingCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsPUTAsync(string id, UpdateRatingCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RatingsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RatingDetailsDto> GetRatingByGradeAsync(int ratingGrade);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RatingDetailsDto> GetRatingByGradeAsync(int ratingGrade, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RequirementDto>> RequirementsAllAsync();

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<RequirementDto>> RequirementsAllAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsPOSTAsync(CreateRequirementCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsPOSTAsync(CreateRequirementCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RequirementDetailsDto> RequirementsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<RequirementDetailsDto> RequirementsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsPUTAsync(string id, UpdateRequirementCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsPUTAsync(string id, UpdateRequirementCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task RequirementsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewDto>> ReviewsAllAsync(int? retriveNo, System.DateTime? fromDate, bool? sortOrder);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewDto>> ReviewsAllAsync(int? retriveNo, System.DateTime? fromDate, bool? sortOrder, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsPOSTAsync(CreateReviewCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsPOSTAsync(CreateReviewCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ReviewDetailsDto> ReviewsGETAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ReviewDetailsDto> ReviewsGETAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsPUTAsync(string id, UpdateReviewCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsPUTAsync(string id, UpdateReviewCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsDELETEAsync(int id);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ReviewsDELETEAsync(int id, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ReviewByContributorAndInstitutionDto> GetReviewOfInstitutionByContributorAsync(int contributorId, int institutionId);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ReviewByContributorAndInstitutionDto> GetReviewOfInstitutionByContributorAsync(int contributorId, int institutionId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewsWithDetailsByInstitutionDto>> GetReviewsWithDetailsByInstitutionAsync(int institutionId);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewsWithDetailsByInstitutionDto>> GetReviewsWithDetailsByInstitutionAsync(int institutionId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewsWithDetailsByContributorDto>> GetReviewsWithDetailsByContributorAsync(int contributorId);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ReviewsWithDetailsByContributorDto>> GetReviewsWithDetailsByContributorAsync(int contributorId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task RejectReviewAsync(RejectReviewCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task RejectReviewAsync(RejectReviewCommand body, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task ApproveReviewAsync(ApproveReviewCommand body);

        /// <param name="cancellationToken">A cancellation token that can be used to cancel the work</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task ApproveReviewAsync(ApproveReviewCommand body, System.Threading.CancellationToken cancellationToken);
    }
}
