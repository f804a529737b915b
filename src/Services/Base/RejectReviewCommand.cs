namespace veltaren.dk.BlazorUI.Services.Base
{
    /// <summary>
    /// The same fields as ApproveReviewCommand.
    /// </summary>
    public partial class RejectReviewCommand : ApproveReviewCommand
    {
    }
}
