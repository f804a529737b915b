/*
 * Maps comment view models to API commands and back with AutoMapper, and sends them through the
 * API client inherited from BaseHttpService. Create, update and delete catch ApiException and
 * return a Response<Guid> whose Success flag is the only data on success. The two read methods let
 * any exception reach the caller.
 */
using veltaren.dk.BlazorUI.Models.Comment;
using AutoMapper;
using Blazored.LocalStorage;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Services.Base;
using System.Reflection.Metadata;
using Microsoft.Extensions.Options;

namespace veltaren.dk.BlazorUI.Services
{
    public class CommentService : BaseHttpService, ICommentService
    {
        /// <summary>
        /// The AutoMapper configuration must define maps from CommentVM to both commands and from
        /// CommentDetailsDto and the list result to CommentVM, or Map throws at runtime.
        /// </summary>
        private IMapper _mapper;

        public CommentService(IClient client, IMapper mapper, ILocalStorageService localStorageService
            ) : base(client, localStorageService)
        {
            _mapper = mapper;
        }

        public async Task<Response<Guid>> CreateComment(CommentVM comment)
        {
            try
            {
                CreateCommentCommand contributionCommand = _mapper.Map<CreateCommentCommand>(comment);
               
                // The server's reply is not read; reaching the return without an ApiException is
                // what counts as success.
                await _client.CommentsPOSTAsync(contributionCommand);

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

        public async Task<Response<Guid>> DeleteComment(int id)
        {
            try
            {
                await _client.CommentsDELETEAsync(id);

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

        public async Task<CommentVM> GetComment(int id)
        {
            CommentDetailsDto comment = await _client.CommentsGETAsync(id);
            return _mapper.Map<CommentVM>(comment);
        }

        public async Task<List<CommentVM>> GetCommentList()
        {
            var commentList = await _client.CommentsAllAsync();
            // Maps the whole collection in one call, so an empty result from the API becomes an
            // empty list of view models.
            return _mapper.Map<List<CommentVM>>(commentList);
        }

        public async Task<Response<Guid>> UpdateComment(int id, CommentVM comment)
        {
            try
            {
                UpdateCommentCommand commentCommand = _mapper.Map<UpdateCommentCommand>(comment);

                // The id is passed as a separate string argument, apart from the mapped command
                // body.
                await _client.CommentsPUTAsync(id.ToString(), commentCommand);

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
