/*
 * Fetches the rating that matches a numeric grade from the API client and maps it to a RatingVM
 * for the UI. Errors from the client are not caught and reach the caller.
 */
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Rating;
using veltaren.dk.BlazorUI.Services.Base;
using System.Threading.Tasks;

namespace veltaren.dk.BlazorUI.Services
{
    public class RatingService : BaseHttpService, IRatingService
    {
        private readonly IMapper _mapper;
        public RatingService(IClient client, IMapper mapper, ILocalStorageService localStorageService) : base(client, localStorageService)
        {
            _mapper = mapper;
        }



        public async Task<RatingVM> GetRatingByGradeValue(int grade)
        {
            var rating = await _client.GetRatingByGradeAsync(grade);
            return _mapper.Map<RatingVM>(rating);
        }
    }
}
