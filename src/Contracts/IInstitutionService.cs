using veltaren.dk.BlazorUI.Models.Institution;
using veltaren.dk.BlazorUI.Services.Base;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Contracts
{
    /// <summary>
    /// Provides methods for managing institutions.
    /// </summary>
    public interface IInstitutionService
    {
        /// <summary>
        /// Asynchronously retrieves a list of institution from the service
        /// </summary>
        /// <returns>
        /// A task representing the asynchronous operation. The task result contains a list of institution.
        /// </returns>
        Task<List<InstitutionVM>> GetInstitutionList();

        /// <summary>
        /// Asynchronously retrieves the details of an institution with the specified ID from the service
        /// </summary>
        /// <param name="id">
        /// Id of the institution.
        /// </param>
        /// <returns>
        /// A task representing the asynchronous operation. The task result contains the details of the institution with the specified ID.
        /// </returns>
        Task<InstitutionVM> GetInstitution(int id);
        /// <summary>
        /// Asynchronously create an institution with the data provided
        /// </summary>
        /// <param name="institution">
        /// An instance of the InstitutionVM class that represents the data of the institution to be created
        /// </param>
        /// <returns>
        /// A Task that represents the asynchronous operation. The task result contains a Response object that represents the response
        /// from the service after creating an institution 
        /// </returns>
        Task<Response<Guid>> CreateInstitution(InstitutionVM institution);
        /// <summary>
        /// Asynchronously updates an institution with the specified ID using the data provided
        /// </summary>
        /// <param name="id">
        /// The ID of the institution to be updated
        /// </param>
        /// <param name="institution">
        /// An instance of the InstitutionVM class representing the data of the institution to be updated
        /// </param>
        /// <returns>
        /// A Task that represents the asynchronous operation. The task result contains a Response object representing the response
        /// from the service after updating the institution.
        /// </returns>
        Task<Response<Guid>> UpdateInstitution(int id, InstitutionVM institution);
        /// <summary>
        /// Asynchronously deletes an institution with the specified ID from the service
        /// </summary>
        /// <param name="id">
        /// The ID of the institution to be deleted
        /// </param>
        /// <returns>
        /// A Task that represents the asynchronous operation. The task result contains a Response object representing the response
        /// from the service after deleting the institution
        /// </returns>
        Task<Response<Guid>> DeleteInstitution(int id);
        /// <summary>
        /// Asynchronously retrieves the details of the institution associated with the specified CVR from the service
        /// </summary>
        /// <param name="Cvr">
        /// CVR of the institution to get the details of
        /// </param>
        /// <returns>
        /// A Task that represents the asynchronous operation. The task result contains an InstitutionVM object that represents
        /// the details of the institution associated with the specified CVR
        /// </returns>
        Task<InstitutionVM> GetInstitutionByCvr(string Cvr);
        /// <summary>
        /// Asynchronously retrieves a list of InstitutionVM objects that match the specified name pattern from the service
        /// </summary>
        /// <param name="Name">
        /// Name of the institution to get the details
        /// </param>
        /// <returns>
        /// A Task that represents the asynchronous operation. The task result contains a list of InstitutionVM objects that represent
        /// the institutions that match the specified name pattern
        /// </returns>
        Task<List<InstitutionVM>> GetInstitutionsByName(string Name);

        /// <summary>
        /// Retrieves a list of Institutions that match the specified search text.
        /// </summary>
        /// <param name="searchText">The text used to search for institutions.</param>
        /// <returns>A list of institutions that match the search criteria.</returns>
        Task<List<InstitutionVM>> SearchInstitutions(string? searchText);
    }

}
