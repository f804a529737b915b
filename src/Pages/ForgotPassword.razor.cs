/*
 * Forgot-password page that records its address in page history on load. On a valid form submit,
 * it sends the entered email to the authentication service and shows a Danish status message. The
 * form is hidden while the request runs and shown again afterwards. A successful request disables
 * the send button for the rest of the component's life, while a failed one leaves it enabled so
 * the user can retry.
 */
using Blazored.Modal.Services;
using Blazored.Modal;
using Blazored.Toast.Services;
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Models.Authentication;
using Microsoft.AspNetCore.Components;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages;

[Route("/forgotpassword")]
public partial class ForgotPassword
{
    private bool _disabledSendBtn = false;

    [Inject]
    IToastService _toastService { get; set; } = default!;

    [Inject]
    private IAuthenticationService _authenticationService { get; set; } = default!;

    /// <summary>
    /// Email starts empty, so submitting an untouched form reaches the early return below.
    /// </summary>
    private ForgotPasswordVM forgotPasswordVM = new ForgotPasswordVM() { Email = string.Empty, Message = string.Empty, Success = false };
    public string _infoMessage { get; private set; } = string.Empty;
    private bool displayEditForm = true;

    [Inject]
    public PageHistoryState pageHistoryState { get; set; } = default!;

    [Inject]
    public NavigationManager navigationManager { get; set; } = default!;

    [CascadingParameter]
    public IModalService Modal { get; set; } = default!;
    public string _modalMessage { get; set; } = string.Empty;

    protected override async Task OnInitializedAsync()
	{
		pageHistoryState.AddPageToHistory(navigationManager.Uri);

		await base.OnInitializedAsync();
	}

    private async Task HandleValidSubmit()
    {
        // An empty email ends the submit silently, before the form is hidden.
        if (string.IsNullOrEmpty(forgotPasswordVM.Email))
        {
            return;
        }

        displayEditForm = false;
        var result = await _authenticationService.ForgotPassword(forgotPasswordVM.Email);

        if (result.Success)
        {
            _infoMessage = "Hvis der findes en konto med angivet email, så vil et link blive sendt, med instrukser om nulstilling af password!";
            _disabledSendBtn = true;
        }
        else
            _infoMessage = "Der gik noget galt desværre, prøv igen senere!";

        displayEditForm = true;
    }
}
