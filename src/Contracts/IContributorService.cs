/*
 * Declares contributor operations: listing, fetching by int id or by email, and create, update and
 * delete, whose results come back as a Response wrapping a Guid rather than a ContributorVM.
 */
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Contracts;

public interface IContributorService
{
    Task<List<ContributorVM>> GetContributorList();
    Task<ContributorVM> GetContributor(int id);
    Task<ContributorVM> GetContributorByEmail(string email);
    Task<Response<Guid>> CreateContributor(ContributorVM contributor);
    Task<Response<Guid>> UpdateContributor(int id, ContributorVM contributor);
    Task<Response<Guid>> DeleteContributor(int id);
}
