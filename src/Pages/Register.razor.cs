/*
 * Registration page served at /register: on load it records the current address in the page
 * history and starts with an empty form model. Leaving the username box asks the authentication
 * service whether the name is in use and toggles the warning and send button. Submitting creates
 * the account, then a contributor record linked to its user id, and on success shows a toast and
 * returns to the front page after short delays.
 */
using veltaren.dk.BlazorUI.Contracts;
using veltaren.dk.BlazorUI.Layout;
using veltaren.dk.BlazorUI.Models.Authentication;
using veltaren.dk.BlazorUI.Models.Contributor;
using veltaren.dk.BlazorUI.Services.Base;
using veltaren.dk.BlazorUI.Shared;
using Microsoft.AspNetCore.Components;
using Blazored.Toast.Services;

namespace veltaren.dk.BlazorUI.Pages
{
  [Layout(typeof(RegisterLayout))]
  [Route("/register")]
  public partial class Register : ComponentBase
  {
    [Inject]
    private IAuthenticationService AuthenticationService { get; set; }
    [Inject]
    private IContributorService contributorService { get; set; }
    [Inject]
    private IToastService toastService { get; set; }
    [Inject]
    public PageHistoryState pageHistoryState {  get; set; }
    [Inject]
    public NavigationManager navigationManager {  get; set; }
    public bool DisplayUsernameIsNotAvailable = false;
    public bool DisplaySendButton = true;
    public RegisterVM registerVM { get; set; }

    public string Message { get; set; }

    protected override async Task OnInitializedAsync()
    {
      pageHistoryState.AddPageToHistory(navigationManager.Uri);
      registerVM = new RegisterVM();

    }

    /// <summary>
    /// Denne metode bliver trigget n?r brugernavn tekstboksen afhoebles. 
    /// Metoden vil tjekke hvorvidt brugernavnet bliver brugt. 
    /// I s?fald vil der blive vist en besked, at brugernavnet er optaget.
    /// </summary>
    protected async Task HandleUsernameBlur()
    {
      if (string.IsNullOrEmpty(registerVM.UserName))
        return;

      // Names of one or two characters are not checked, so the warning and button keep their
      // previous state.
      if (registerVM.UserName.Length < 3)
        return;

      var response = await AuthenticationService.CheckUsername(registerVM.UserName);
      // A successful lookup means the name already exists, so success hides the send button.
      if (response.Success)
      {
        DisplayUsernameIsNotAvailable = true;
        DisplaySendButton = false;
      }
      else
      {
        DisplayUsernameIsNotAvailable = false;
        DisplaySendButton = true;
      }
    }

    protected async Task HandleRegister()
    {
      // The button stays hidden while the request runs and comes back only on a failure path.
      DisplaySendButton = false;
      var result = await AuthenticationService.RegisterAsync(
          registerVM.UserName,
          registerVM.Email,
          registerVM.Password,
          registerVM.FirstName,
          registerVM.LastName

        );


      // hvis brugeren er blevet oprettet i AspNetUsers systemet.
      // S? opretter vi brugeren i prog4ContributorService.
      if (!String.IsNullOrEmpty(result.UserId))
      {

        // Built only when the account service returned a user id, which links the contributor to
        // that account.
        var contr = new ContributorVM()
        {
          AspNetUserId = result.UserId,
          Username = registerVM.UserName,
          FirstName = registerVM.FirstName,
          LastName = registerVM.LastName,
          Email = registerVM.Email,
          JoinDate = DateTime.Now,
          Deactivated = false
        };

        // Awaited, so a failure to create the contributor is shown instead of the success toast.
        var created = await contributorService.CreateContributor(contr);
        if (!created.Success)
        {
          Message = "Error: " + created.Message;
          DisplaySendButton = true;
          return;
        }

        DisplaySendButton = false;
        // Total wait is 2 seconds before the toast plus 5 more before navigation.
        await DelayInSeconds(2);
        toastService.ShowSuccess("Du skal validere din e-mail. Du får snart tilsendt en mail.");

        await DelayInSeconds(5);
        navigationManager.NavigateTo("/", false);


      }

      // Also reached after the success path, but shows an error only when registration itself
      // failed.
      if (!result.Success)
      {
        Message = "Error: " + result.Message;
        DisplaySendButton = true;
      }
    }

    public async Task DelayInSeconds(int seconds)
    {
      // Converts to milliseconds, so 2 becomes 2000.
      await Task.Delay(seconds * 1000);
    }


  }

}
