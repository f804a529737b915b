/*
 * Declares comment operations keyed by int id: reads return CommentVM values directly, while
 * writes return a Response wrapping a Guid.
 */
using veltaren.dk.BlazorUI.Models.Comment;
using veltaren.dk.BlazorUI.Services.Base;

namespace veltaren.dk.BlazorUI.Contracts;

public interface ICommentService
{
    Task<List<CommentVM>> GetCommentList();
    Task<CommentVM> GetComment(int id);
    Task<Response<Guid>> CreateComment(CommentVM comment);
    Task<Response<Guid>> UpdateComment(int id, CommentVM comment);
    Task<Response<Guid>> DeleteComment(int id);
}
