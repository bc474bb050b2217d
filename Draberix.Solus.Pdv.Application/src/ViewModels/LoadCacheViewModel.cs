/*
 * Fills the shared PosCache from the ERP API for the company in OperationState, one step at a
 * time, and shows each step's message while it runs. LoadCache builds eleven message and loader
 * pairs, each storing one API result in one cache property, and runs them strictly in order. The
 * first ErpApiException ends the loop and puts the failure in the title and message. Navigation to
 * OperatorLoginViewModel happens only when every step finishes. OperationState.Company and Pos
 * must be set before Initialize runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Loads from the ERP API what the point of sale works with, one step after another, then goes
    /// on to the operator login. A failure stops the load and is shown in place of the step.
    /// </summary>
    public class LoadCacheViewModel : MvxViewModel
    {
        private readonly IErpApiService _api;
        private readonly IMvxNavigationService _navigation;
        private readonly OperationState _operationState;
        private readonly PosCache _cache;
        private bool _messageLoaded;
        private string _titleMessage;
        private string _loadingMessage;

        public LoadCacheViewModel(IErpApiService api, IMvxNavigationService navigation, OperationState operationState, PosCache cache)
        {
            _api = api;
            _navigation = navigation;
            _operationState = operationState;
            _cache = cache;
        }

        public bool MessageLoaded
        {
            get => _messageLoaded;
            set => SetProperty(ref _messageLoaded, value);
        }

        public string TitleMessage
        {
            get => _titleMessage;
            set => SetProperty(ref _titleMessage, value);
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => SetProperty(ref _loadingMessage, value);
        }

        /// <summary>
        /// Initialize returns the whole load, so its task completes only after the login page is
        /// reached or a failure is shown.
        /// </summary>
        public override Task Initialize() => LoadCache();

        private async Task LoadCache()
        {
            // The company id is read once and captured by every loader. This line throws if
            // OperationState.Company is null, before anything is shown.
            var companyId = _operationState.Company.Id;
            var steps = new List<(string Message, Func<Task> Load)>
            {
                ("Carregando parâmetros...", async () => _cache.Company = await _api.GetCompanyDetail(companyId)),
                ("Carregando operadores...", async () => _cache.Operators = await _api.GetCollaborators(companyId)),
                ("Carregando classificações mercadológicas...", async () => _cache.MarketingClassifications = await _api.GetMarketingClassifications(companyId)),
                ("Carregando produtos...", async () => _cache.Products = await _api.GetProducts(companyId)),
                ("Carregando combos...", async () => _cache.ProductCombos = await _api.GetProductCombos(companyId)),
                ("Carregando promoções...", async () => _cache.Promotions = await _api.GetPromotions(companyId)),
                ("Carregando formas de pagamento...", async () => _cache.PaymentForms = await _api.GetPaymentForms(companyId)),
                ("Carregando grupos de pagamento...", async () => _cache.PaymentFormGroups = await _api.GetPaymentFormGroups(companyId)),
                ("Carregando condições de pagamento...", async () => _cache.PaymentTerms = await _api.GetPaymentTerms(companyId)),
                ("Carregando impressoras...", async () => _cache.Printers = await _api.GetPrinters(companyId)),
                ("Carregando tipos de movimento...", async () => _cache.MovementTypes = await _api.GetMovementTypes(companyId))
            };

            TitleMessage = $"POS {_operationState.Pos.Code} - {_operationState.Company.Name}";
            // MessageLoaded turns true before the first request, so the title and step text stay
            // visible through the whole load, including after a failure.
            MessageLoaded = true;
            try
            {
                foreach (var step in steps)
                {
                    LoadingMessage = step.Message;
                    // Each loader is awaited before the next message is set, which keeps the steps
                    // sequential and makes the message on screen the step in flight.
                    await step.Load();
                }
            }
            catch (ErpApiException exception)
            {
                // Only ErpApiException is handled here, and steps already done keep their values
                // in the cache. For example, if loading products fails, the company detail,
                // operators and classifications stay stored, products and the later lists keep
                // whatever they held, and the screen stays here.
                TitleMessage = "Não foi possível carregar os dados do POS";
                LoadingMessage = exception.Message;
                return;
            }

            LoadingMessage = "Dados carregados.";
            await _navigation.Navigate<OperatorLoginViewModel>();
        }
    }
}
