/*
 * Signs the administrator in: DoLoginEnable turns true once Email and Password both hold non-blank
 * text, and DoLogin sends them to GetAccessToken. On success the e-mail goes into the shared
 * OperationState and the app navigates to ChooseCompanyViewModel. A refusal instead puts the
 * exception's message in MessageError and raises LoginError; IsLoading from BaseViewModel covers
 * the call either way.
 */
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Sign-in of the administrator with the platform e-mail and password; success goes on to
    /// choosing the company.
    /// </summary>
    public class AdministratorLoginViewModel : BaseViewModel
    {
        private readonly IErpApiService _api;
        private readonly IMvxNavigationService _navigation;
        private readonly OperationState _operationState;
        private string _email;
        private string _password;
        private bool _loginError;
        private string _messageError;

        public AdministratorLoginViewModel(IErpApiService api, IMvxNavigationService navigation, OperationState operationState)
        {
            _api = api;
            _navigation = navigation;
            _operationState = operationState;
            DoLoginCommand = new MvxAsyncCommand(DoLogin);
        }

        public IMvxAsyncCommand DoLoginCommand { get; }

        public string Email
        {
            get => _email;
            set
            {
                // DoLoginEnable is computed, so it must be announced here when a field changes, or
                // the view keeps its old enabled state.
                if (SetProperty(ref _email, value))
                    RaisePropertyChanged(nameof(DoLoginEnable));
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                if (SetProperty(ref _password, value))
                    RaisePropertyChanged(nameof(DoLoginEnable));
            }
        }

        public bool DoLoginEnable => !string.IsNullOrWhiteSpace(Email) && !string.IsNullOrWhiteSpace(Password);

        public bool LoginError
        {
            get => _loginError;
            set => SetProperty(ref _loginError, value);
        }

        public string MessageError
        {
            get => _messageError;
            set => SetProperty(ref _messageError, value);
        }

        private async Task DoLogin()
        {
            IsLoading = true;
            // Cleared first so an earlier failure's error does not stay shown during a new
            // attempt.
            LoginError = false;
            try
            {
                await _api.GetAccessToken(new UserManagementGetAccessTokenRequest { Email = Email, Password = Password });
                // Stored only after the token call returned, so a refused sign-in leaves the
                // shared state untouched.
                _operationState.AdministratorEmail = Email;
                await _navigation.Navigate<ChooseCompanyViewModel>();
            }
            catch (ErpApiException exception)
            {
                // Only ErpApiException is caught; any other exception leaves the command, though
                // finally still clears IsLoading.
                MessageError = exception.Message;
                LoginError = true;
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
