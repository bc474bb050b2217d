/*
 * Checks typed credentials against the operators held in PosCache and, on a match, stores the
 * operator in the shared OperationState and navigates to the cart. Initialize inspects the loaded
 * cache once and raises a warning when operators or products are missing, or when order checks are
 * enabled without a consumption or couvert product. The warning only informs, and login stays
 * available while it shows. Username and Password notify DoLoginEnable so the login button follows
 * the fields.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Sign-in of the operator against the operators loaded with the cache; success opens the
    /// cart. What the point of sale lacks to work (operators, products, the consumption and cover
    /// products of order checks) is shown as a warning first.
    /// </summary>
    public class OperatorLoginViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService _navigation;
        private readonly PosCache _cache;
        private string _username;
        private string _password;
        private bool _hasInvalidLogin;
        private bool _warningAlert;
        private bool _viewModelInitialize;

        public OperatorLoginViewModel(IMvxNavigationService navigation, OperationState operationState, PosCache cache)
        {
            _navigation = navigation;
            _cache = cache;
            OperationState = operationState;
            DoLoginCommand = new MvxAsyncCommand(DoLogin);
            // Confirming only hides the warning, and WarningMessage keeps its text.
            ConfirmWarningCommand = new MvxCommand(() => WarningAlert = false);
        }

        public OperationState OperationState { get; }
        public IMvxAsyncCommand DoLoginCommand { get; }
        public IMvxCommand ConfirmWarningCommand { get; }

        public string Username
        {
            get => _username;
            set
            {
                if (SetProperty(ref _username, value))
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

        /// <summary>
        /// Each field needs at least one non-whitespace character, so a field holding only spaces
        /// keeps login disabled.
        /// </summary>
        public bool DoLoginEnable => !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password);

        public bool HasInvalidLogin
        {
            get => _hasInvalidLogin;
            set => SetProperty(ref _hasInvalidLogin, value);
        }

        public bool WarningAlert
        {
            get => _warningAlert;
            set => SetProperty(ref _warningAlert, value);
        }

        public bool ViewModelInitialize
        {
            get => _viewModelInitialize;
            set => SetProperty(ref _viewModelInitialize, value);
        }

        public string WarningMessage { get; private set; }
        public bool HyperlinkMessageAlert { get; private set; }
        public bool HyperlinkPlatformIsVisible { get; private set; }
        public bool HyperlinkAppStoreIsVisible { get; private set; }

        public override Task Initialize()
        {
            var parameterization = _cache.Company?.Parameterization;
            // Operators and Products must be non-null here, as the cache load fills them.
            HyperlinkMessageAlert = _cache.Operators.Count == 0;
            HyperlinkPlatformIsVisible = _cache.Products.Count == 0;
            // A null company or parameterization raises no order-check warning. For example, order
            // checks enabled with ProductConsumptionId set and ProductCouvertId null make
            // HyperlinkAppStoreIsVisible true, so WarningMessage is set and WarningAlert opens.
            HyperlinkAppStoreIsVisible = parameterization != null && parameterization.IsOrderCheckEnabled
                && (parameterization.ProductConsumptionId == null || parameterization.ProductCouvertId == null);
            WarningMessage = HyperlinkMessageAlert || HyperlinkPlatformIsVisible || HyperlinkAppStoreIsVisible
                ? "O POS ainda não está pronto para vender." : null;
            WarningAlert = WarningMessage != null;
            return Task.CompletedTask;
        }

        private async Task DoLogin()
        {
            // The login is trimmed and compared case-insensitively, while the password must match
            // exactly. So " oper1 " matches OPER1, but a password with an extra trailing space
            // does not. When logins are duplicated, the first one in cache order wins.
            var found = _cache.Operators.FirstOrDefault(o => string.Equals(o.OperatorLogin, Username?.Trim(), StringComparison.OrdinalIgnoreCase)
                && o.OperatorPassword == Password);
            HasInvalidLogin = found == null;
            if (found == null)
                return;

            // Operator is set before navigating so the cart finds it. The password is then
            // cleared, which also disables login again.
            OperationState.Operator = found;
            Password = null;
            IsLoading = true;
            try
            {
                await _navigation.Navigate<CartViewModel>();
            }
            finally
            {
                // IsLoading is cleared even when navigation throws.
                IsLoading = false;
            }
        }
    }
}
