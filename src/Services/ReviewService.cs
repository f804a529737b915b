/*
 * Handles review operations on the client side, mapping ReviewVM to and from the generated API
 * client's commands and DTOs. Write calls return a Response and convert ApiException through the
 * base class, while reads return mapped view models and let exceptions propagate.
 * GetAdminReviewList sorts all reviews into status lists for an admin view. ApproveReview routes
 * to the approve or reject endpoint, and CancelReview is a read-modify-write built on GetReview
 * and UpdateReview.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Review;
using veltaren.dk.BlazorUI.Services.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Services
{
    public class ReviewService : BaseHttpService, IReviewService
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// The three filter arguments go to the server unchanged, and the server decides how null
        /// values are treated.
        /// </summary>
        public async Task<List<ReviewVM>> GetReviewList(int? retriveNo, DateTime? fromDate, bool sortOrder)
        {
            var reviews = await _client.ReviewsAllAsync(retriveNo, fromDate, sortOrder);
            return _mapper.Map<List<ReviewVM>>(reviews);
        }

        public ReviewService(IClient client, IMapper mapper, ILocalStorageService localStorageService) : base(client, localStorageService)
        {
            _mapper = mapper;
        }

        public async Task<Response<Guid>> CreateReview(ReviewVM review)
        {
            try
            {
                var command = _mapper.Map<CreateReviewCommand>(review);
                await _client.ReviewsPOSTAsync(command);
                // Data is left at the default empty Guid, because no id is read back from the
                // call.
                return new Response<Guid> { Success = true };

            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> DeleteReview(int id)
        {
            try
            {
                await _client.ReviewsDELETEAsync(id);
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<ReviewVM> GetReview(int id)
        {
            var review = await _client.ReviewsGETAsync(id);
            return _mapper.Map<ReviewVM>(review);
        }

        public async Task<ReviewVM> GetReviewOfInstitutionByContributor(int contributorId, int institutionId)
        {
            var review = await _client.GetReviewOfInstitutionByContributorAsync(contributorId, institutionId);
            return _mapper.Map<ReviewVM>(review);
        }

        public async Task<List<ReviewVM>> GetReviewsWithDetailsByInstitution(int institutionId)
        {
            var review = await _client.GetReviewsWithDetailsByInstitutionAsync(institutionId);
            return _mapper.Map<List<ReviewVM>>(review);
        }

        public async Task<List<ReviewVM>> GetReviewsWithDetailsByContributor(int contributorId)
        {
            var review = await _client.GetReviewsWithDetailsByContributorAsync(contributorId);
            return _mapper.Map<List<ReviewVM>>(review);
        }


        public async Task<Response<Guid>> UpdateReview(int id, ReviewVM review)
        {
            try
            {
                var command = _mapper.Map<UpdateReviewCommand>(review);
                // The id travels as a route string, while the command holds the full mapped
                // review.
                await _client.ReviewsPUTAsync(id.ToString(), command);
                return new Response<Guid> { Success = true };

            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<AdminReviewViewVM> GetAdminReviewList()
        {
            // Fetches every review with no count or date filter and sortOrder true, then sorts
            // them into lists locally by flag.
            var reviews = _mapper.Map<List<ReviewVM>>(await _client.ReviewsAllAsync(null, null, true));
            // Each list tests one flag on its own. A review with several flags set appears in
            // several lists, and one with none set appears in none.
            return new AdminReviewViewVM
            {
                PendingReviews = reviews.Where(r => r.Pending == true).ToList(),
                ApprovedReviews = reviews.Where(r => r.Approved == true).ToList(),
                RejectedReviews = reviews.Where(r => r.Rejected == true).ToList(),
                CancelledReviews = reviews.Where(r => r.Cancelled == true).ToList()
            };
        }

        public async Task<Response<Guid>> ApproveReview(int id, bool approved)
        {
            try
            {
                // There are two separate endpoints. True calls approve, and false calls reject
                // with Rejected = true, so Approved is never sent as false.
                if (approved)
                    await _client.ApproveReviewAsync(new ApproveReviewCommand { Id = id, Approved = true });
                else
                    await _client.RejectReviewAsync(new RejectReviewCommand { Id = id, Rejected = true });
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> CancelReview(int id)
        {
            try
            {
                // Read-modify-write: loads the review, sets Cancelled and saves the whole record
                // through UpdateReview, which handles its own ApiException. This catch therefore
                // covers failures of the GetReview read.
                var review = await GetReview(id);
                review.Cancelled = true;
                return await UpdateReview(id, review);
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }
    }
}
