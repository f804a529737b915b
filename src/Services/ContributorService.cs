/*
 * Gives the UI contributor operations over the API client: list, fetch by id or by email, create,
 * update and delete. It converts between ContributorVM and the API's DTOs and commands with
 * AutoMapper. Write operations catch ApiException and return a Response<Guid> through
 * ConvertApiExceptions, while reads return the mapped view model directly and let exceptions
 * propagate.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Services
{
    public class ContributorService : BaseHttpService, IContributorService
    {
        /// <summary>
        /// Needs maps from ContributorDetailsDto and its list type to ContributorVM, and from
        /// ContributorVM to the create and update commands.
        /// </summary>
        private IMapper _mapper;

        public ContributorService(IClient client, IMapper mapper, ILocalStorageService localStorageService
            ) : base(client, localStorageService)
        {
            _mapper = mapper;
        }

        public async Task<List<ContributorVM>> GetContributorList()
        {
            var contributionList = await _client.ContributorsAllAsync();
            return _mapper.Map<List<ContributorVM>>(contributionList);
        }

        public async Task<ContributorVM> GetContributor(int id)
        {
            ContributorDetailsDto contribution = await _client.ContributorsGETAsync(id);
            return _mapper.Map<ContributorVM>(contribution);
        }

        public async Task<ContributorVM> GetContributorByEmail(string email)
        {
            // Same mapping as GetContributor, but the API looks the contributor up by email
            // instead of by id.
            ContributorDetailsDto contribution = await _client.GetContributorByEmailAsync(email);
            return _mapper.Map<ContributorVM>(contribution);
        }

        public async Task<Response<Guid>> CreateContributor(ContributorVM contributor)
        {
            try
            {
                CreateContributorCommand contributionCommand = _mapper.Map<CreateContributorCommand>(contributor);

                // The reply is discarded; success means only that no ApiException was thrown.
                await _client.ContributorsPOSTAsync(contributionCommand);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> DeleteContributor(int id)
        {
            try
            {
                await _client.ContributorsDELETEAsync(id);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> UpdateContributor(int id, ContributorVM contributor)
        {
            try
            {
                UpdateContributorCommand contributionCommand = _mapper.Map<UpdateContributorCommand>(contributor);

                // The id travels as a string argument separate from the mapped command body.
                await _client.ContributorsPUTAsync(id.ToString(), contributionCommand);

                return new Response<Guid>()
                {
                    Success = true,
                };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }
    }
}
