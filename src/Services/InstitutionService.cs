/*
 * Handles institution operations on the client side, mapping between the UI's InstitutionVM and
 * the generated API client's commands and DTOs through AutoMapper. Writes (create, update, delete)
 * catch ApiException and turn it into a Response through the base class's ConvertApiExceptions.
 * Reads return mapped view models and let any exception reach the caller.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Services
{
    public class InstitutionService : BaseHttpService, IInstitutionService
    {
        private readonly IMapper _mapper;
        public InstitutionService(IClient client, IMapper mapper, ILocalStorageService localStorageService) : base(client, localStorageService)
        {
            _mapper = mapper;
        }


        public async Task<Response<Guid>> CreateInstitution(InstitutionVM institution)
        {
            try
            {
                var command = _mapper.Map<CreateInstitutionCommand>(institution);
                await _client.InstitutionsPOSTAsync(command);
                // Data is left at the default empty Guid, because no id is read back from the
                // call.
                return new Response<Guid> { Success = true };

            }
            catch (ApiException ex)
            {
                // Only ApiException is converted here. Any other exception thrown by the client
                // propagates to the caller.
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<Response<Guid>> DeleteInstitution(int id)
        {
            try
            {
                await _client.InstitutionsDELETEAsync(id);
                return new Response<Guid> { Success = true };
            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<InstitutionVM> GetInstitution(int id)
        {
            // Reads have no try/catch, so an ApiException from the server propagates to the
            // caller.
            var institution = await _client.InstitutionsGETAsync(id);
            return _mapper.Map<InstitutionVM>(institution);
        }

        public async Task<List<InstitutionVM>> GetInstitutionList()
        {
            var institutions = await _client.InstitutionsAllAsync();
            // AutoMapper maps each element of the returned collection into a new list of view
            // models.
            return _mapper.Map<List<InstitutionVM>>(institutions);
        }

        public async Task<Response<Guid>> UpdateInstitution(int id, InstitutionVM institution)
        {
            try
            {
                var command = _mapper.Map<UpdateInstitutionCommand>(institution);
                // The id goes into the route as a string, while the mapped command carries the
                // rest of the fields.
                await _client.InstitutionsPUTAsync(id.ToString(), command);
                return new Response<Guid> { Success = true };

            }
            catch (ApiException ex)
            {
                return ConvertApiExceptions<Guid>(ex);
            }
        }

        public async Task<InstitutionVM> GetInstitutionByCvr(string Cvr)
        {
            // The register number is passed through unchanged, and matching happens on the server.
            var institution = await _client.GetInstitutionByCvrAsync(Cvr);
            return _mapper.Map<InstitutionVM>(institution);
        }

        public async Task<List<InstitutionVM>> GetInstitutionsByName(string Name)
        {
            var institution = await _client.GetInstitutionsByNameAsync(Name);
            // A name can match several institutions, so a list is mapped and returned.
            return _mapper.Map<List<InstitutionVM>>(institution);
        }

        public async Task<List<InstitutionVM>> SearchInstitutions(string searchText)
        {
            // The search text is handed to the server as is, and the server does the matching.
            var institutions = await _client.SearchInstitutionsAsync(searchText);
            return _mapper.Map<List<InstitutionVM>>(institutions);
        }
    }
}
