/*
 * Registers the AutoMapper maps for seven entities; for each of categories, comments,
 * contributors, institutions, ratings and requirements it pairs the list DTO with the view model
 * in both directions, maps the details DTO one way into the same view model, and maps the view
 * model to create and update commands. Reviews differ in that several query DTOs all collapse into
 * ReviewVM.
 */
using AutoMapper;
using veltaren.dk.BlazorUI.Models.Category;
using veltaren.dk.BlazorUI.Models.Comment;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Models.Requirement;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Configurations
{
    /// <summary>
    /// Maps each DTO to its view model, and each view model to the commands it is sent as.
    /// </summary>
    public class MapperConfig : Profile
    {
        /// <summary>
        /// AddAutoMapper in Program is given this type, so these maps are picked up at startup; a
        /// pair without a map here makes the Map call for it fail at run time.
        /// </summary>
        public MapperConfig()
        {
            // ReverseMap adds the view-model-to-DTO direction, so a CategoryVM can also be turned
            // back into a CategoryDto.
            CreateMap<CategoryDto, CategoryVM>().ReverseMap();
            CreateMap<CategoryDetailsDto, CategoryVM>();
            CreateMap<CategoryVM, CreateCategoryCommand>();
            CreateMap<CategoryVM, UpdateCategoryCommand>();

            CreateMap<CommentDto, CommentVM>().ReverseMap();
            CreateMap<CommentDetailsDto, CommentVM>();
            CreateMap<CommentVM, CreateCommentCommand>();
            CreateMap<CommentVM, UpdateCommentCommand>();

            CreateMap<ContributorDto, ContributorVM>().ReverseMap();
            CreateMap<ContributorDetailsDto, ContributorVM>();
            CreateMap<ContributorVM, CreateContributorCommand>();
            CreateMap<ContributorVM, UpdateContributorCommand>();

            CreateMap<InstitutionDto, InstitutionVM>().ReverseMap();
            CreateMap<InstitutionDetailsDto, InstitutionVM>();
            CreateMap<InstitutionVM, CreateInstitutionCommand>();
            CreateMap<InstitutionVM, UpdateInstitutionCommand>();

            CreateMap<RatingDto, RatingVM>().ReverseMap();
            CreateMap<RatingDetailsDto, RatingVM>();
            CreateMap<RatingVM, CreateRatingCommand>();
            CreateMap<RatingVM, UpdateRatingCommand>();

            CreateMap<RequirementDto, RequirementVM>().ReverseMap();
            CreateMap<RequirementDetailsDto, RequirementVM>();
            CreateMap<RequirementVM, CreateRequirementCommand>();
            CreateMap<RequirementVM, UpdateRequirementCommand>();

            // Review maps are one-way only: no ReverseMap is declared, so a ReviewVM cannot be
            // mapped back into any of these DTOs.
            CreateMap<ReviewDto, ReviewVM>();
            CreateMap<ReviewDetailsDto, ReviewVM>();
            // The by-institution, by-contributor and by-contributor-and-institution DTOs all fill
            // the same ReviewVM, so pages can show any of these result sets with one model.
            CreateMap<ReviewsWithDetailsByInstitutionDto, ReviewVM>();
            CreateMap<ReviewsWithDetailsByContributorDto, ReviewVM>();
            CreateMap<ReviewByContributorAndInstitutionDto, ReviewVM>();
            // Create and update commands are built from the view model, so the form edits a
            // ReviewVM and the command is derived only when sending.
            CreateMap<ReviewVM, CreateReviewCommand>();
            CreateMap<ReviewVM, UpdateReviewCommand>();
        }
    }
}
