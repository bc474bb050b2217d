/*
 * Lets the user pick a company, then one of its points of sale, and binds this device to that
 * point of sale. Companies load on Initialize, and typing in the filter rebuilds a separate
 * filtered list that the view shows. Confirming a company shows its point-of-sale list and loads
 * it for that company. Choosing a point of sale raises a yes/no question. Confirming sends the
 * bind request, stores the company and point of sale in the shared OperationState, and then
 * navigates on.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Choosing the company of the signed-in account, then the point of sale this device is bound
    /// to; binding goes on to loading the cache.
    /// </summary>
    public class ChooseCompanyViewModel : BaseViewModel
    {
        private readonly IErpApiService _api;
        private readonly IMvxNavigationService _navigation;
        /// <summary>
        /// Shared state that receives the chosen company and point of sale, but only after the bind
        /// request has returned.
        /// </summary>
        private readonly OperationState _operationState;
        /// <summary>
        /// The collections are always replaced as a whole, never changed in place, so that each
        /// setter can raise the flags that depend on them.
        /// </summary>
        private ObservableCollection<CompanyModelView> _companies = new ObservableCollection<CompanyModelView>();
        private ObservableCollection<CompanyModelView> _companyFilterList = new ObservableCollection<CompanyModelView>();
        private ObservableCollection<PointOfSaleModelView> _posList = new ObservableCollection<PointOfSaleModelView>();
        private CompanyModelView _selectedCompany;
        private PointOfSaleModelView _chosenPos;
        private string _nameFilteredCompany;
        private bool _posVisible;
        private bool _applicationWarning;
        private string _questionMessage;

        public ChooseCompanyViewModel(IErpApiService api, IMvxNavigationService navigation, OperationState operationState)
        {
            _api = api;
            _navigation = navigation;
            _operationState = operationState;
            // Going back only hides the point-of-sale list; SelectedCompany and the loaded PosList
            // stay as they were.
            GoBackCommand = new MvxCommand(() => PosVisible = false);
            RefreshCompaniesCommand = new MvxAsyncCommand(LoadCompanies);
            // Clears the text through the property, so ApplyFilter runs and the full list comes
            // back.
            CleanSearchFilter = new MvxCommand(() => NameFilteredCompany = string.Empty);
            ConfirmCompanyCommand = new MvxAsyncCommand<CompanyModelView>(ConfirmCompany);
            RefreshPosListCommand = new MvxAsyncCommand(LoadPosList);
            ConfirmPdv = new MvxCommand<PointOfSaleModelView>(AskToBind);
            ConfirmNotificationCommand = new MvxAsyncCommand(BindChosenPos);
            CancelNotificationCommand = new MvxCommand(() => ApplicationWarning = false);
        }

        public IMvxCommand GoBackCommand { get; }
        public IMvxAsyncCommand RefreshCompaniesCommand { get; }
        public IMvxCommand CleanSearchFilter { get; }
        public IMvxAsyncCommand ConfirmCompanyCommand { get; }
        public IMvxAsyncCommand RefreshPosListCommand { get; }
        public IMvxCommand ConfirmPdv { get; }
        public IMvxAsyncCommand ConfirmNotificationCommand { get; }
        public IMvxCommand CancelNotificationCommand { get; }

        public ObservableCollection<CompanyModelView> Companies
        {
            get => _companies;
            private set
            {
                SetProperty(ref _companies, value);
                // Rebuilds the filtered list from the new companies using the current text, so a
                // reload keeps the user's filter.
                ApplyFilter();
            }
        }

        public ObservableCollection<CompanyModelView> CompanyFilterList
        {
            get => _companyFilterList;
            private set => SetProperty(ref _companyFilterList, value);
        }

        public ObservableCollection<PointOfSaleModelView> PosList
        {
            get => _posList;
            private set
            {
                SetProperty(ref _posList, value);
                // NoPos and LoadedPos are computed from PosList, so they need this manual
                // notification.
                RaisePropertyChanged(nameof(NoPos));
                RaisePropertyChanged(nameof(LoadedPos));
            }
        }

        public CompanyModelView SelectedCompany
        {
            get => _selectedCompany;
            set => SetProperty(ref _selectedCompany, value);
        }

        /// <summary>
        /// Typing narrows the company list to the names that contain the text, in any case.
        /// </summary>
        public string NameFilteredCompany
        {
            get => _nameFilteredCompany;
            set
            {
                // SetProperty returns false when the text is unchanged, which skips rebuilding the
                // list.
                if (SetProperty(ref _nameFilteredCompany, value))
                    ApplyFilter();
            }
        }

        public bool PosVisible
        {
            get => _posVisible;
            set
            {
                SetProperty(ref _posVisible, value);
                RaisePropertyChanged(nameof(CompaniesVisible));
            }
        }

        public bool CompaniesVisible => !PosVisible;
        public bool FilterAvailable => Companies.Count > 0;
        public bool FilterCompaniesChange => Companies.Count > 0;
        public bool ShowCleanSearch => !string.IsNullOrEmpty(NameFilteredCompany);
        public bool FilterCompanies => ShowCleanSearch;
        /// <summary>
        /// With three companies and an empty filter this is true; typing "ab" makes it false and
        /// FilterCompanies true. These computed flags are notified only from ApplyFilter.
        /// </summary>
        public bool LoadedCompanies => !ShowCleanSearch && Companies.Count > 0;
        public bool NoCompanies => Companies.Count == 0;
        public bool NoPos => PosList.Count == 0;
        public bool LoadedPos => PosList.Count > 0;

        /// <summary>
        /// The question shown before the chosen point of sale is bound to this device.
        /// </summary>
        public bool ApplicationWarning
        {
            get => _applicationWarning;
            set => SetProperty(ref _applicationWarning, value);
        }

        public string QuestionMessage
        {
            get => _questionMessage;
            set => SetProperty(ref _questionMessage, value);
        }

        public override Task Initialize() => LoadCompanies();

        private async Task LoadCompanies()
        {
            // The method passes itself to Run as the second argument. Assigning Companies triggers
            // ApplyFilter through the setter.
            await Run(async () => Companies = new ObservableCollection<CompanyModelView>(await _api.GetCompanies()), LoadCompanies);
        }

        private void ApplyFilter()
        {
            // A null filter becomes empty, and IndexOf with an empty string returns 0, so every
            // company with a name matches. Companies whose Name is null never appear, even with no
            // filter. The filter "sol" matches both "Solus" and "CONSOLE".
            var filter = NameFilteredCompany ?? string.Empty;
            CompanyFilterList = new ObservableCollection<CompanyModelView>(Companies.Where(c => c.Name != null && c.Name.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0));
            foreach (var name in new[] { nameof(FilterAvailable), nameof(FilterCompaniesChange), nameof(ShowCleanSearch), nameof(FilterCompanies), nameof(LoadedCompanies), nameof(NoCompanies) })
                RaisePropertyChanged(name);
        }

        /// <summary>
        /// Switching to the point-of-sale view before loading lets the list screen appear while the
        /// request runs. PosVisible also flips CompaniesVisible to false.
        /// </summary>
        private Task ConfirmCompany(CompanyModelView company)
        {
            SelectedCompany = company;
            PosVisible = true;
            return LoadPosList();
        }

        private async Task LoadPosList()
        {
            // Emptying the list first keeps the previous company's points of sale from showing,
            // and NoPos is true until the load finishes. SelectedCompany must not be null here,
            // because its Id is read.
            PosList = new ObservableCollection<PointOfSaleModelView>();
            await Run(async () => PosList = new ObservableCollection<PointOfSaleModelView>(await _api.GetPointsOfSale(SelectedCompany.Id)), LoadPosList);
        }

        private void AskToBind(PointOfSaleModelView pos)
        {
            // Kept in a field because the answer arrives later through ConfirmNotificationCommand,
            // which calls BindChosenPos.
            _chosenPos = pos;
            TypedMessage = $"POS {pos.Code} - {pos.Name}";
            QuestionMessage = "Deseja vincular este dispositivo ao POS escolhido?";
            ApplicationWarning = true;
        }

        private async Task BindChosenPos()
        {
            // The question is hidden before the request, so it cannot be confirmed twice while the
            // bind runs.
            ApplicationWarning = false;
            await Run(async () =>
            {
                // The device is identified by Environment.MachineName, the local computer's name.
                await _api.BindPointOfSale(new PosPointOfSaleBindRequest { PointOfSaleId = _chosenPos.Id, BindedPosId = Environment.MachineName });
                // These lines run only if the bind call did not throw, so OperationState is set
                // just for a successful bind, and before the next screen is opened.
                _operationState.Company = SelectedCompany;
                _operationState.Pos = _chosenPos;
                await _navigation.Navigate<LoadCacheViewModel>();
            }, BindChosenPos);
        }
    }
}
