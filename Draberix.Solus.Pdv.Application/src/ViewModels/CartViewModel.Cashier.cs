using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cashier's opening and closing, withdrawal and supply, the sales list with its cancel
    /// and reprint, the order and fiscal modes, pending sales, logging out and help. The values of
    /// the cashier are typed on the keypad; what the operator may lack a permission for asks for
    /// an operator who has it; what the ERP API refuses or can't be reached for shows OptionScreen.
    /// </summary>
    public partial class CartViewModel
    {
        private const string WithdrawalMovementCode = "SANGRIA";
        private const string SupplyMovementCode = "SUPRIMENTO";
        private const string HelpAddress = "https://help.pos-vendor.example/pt-BR/";
        private static readonly Color OrderModeTextColor = Color.FromHex("#F28C28");
        private static readonly Color FiscalModeTextColor = Color.FromHex("#4267B2");
        private static readonly Color CanceledSaleColor = Color.FromHex("#DE1E25");

        /// <summary>
        /// What the keypad types for the cashier.
        /// </summary>
        private enum CashierInput
        {
            None,
            Opening,
            Withdrawal,
            Supply,
            Closing
        }

        private CashierInput _cashierInput;
        private PosCollaboratorResponse _cashierOperator;
        private int _closingIndex;
        private bool _orderMode;
        private bool _reprinting;
        private SaleModel _selectedSale;
        private bool _cancelSaleIsVisible;
        private string _openOrCloseCash;
        private bool _nfCeContingencySalesIsEnable;
        private Color _orderModeColor;
        private string _modeReprintText;

        partial void InitializeCashier()
        {
            GoToCashierOpenOrCloseCommand = new MvxAsyncCommand(() => CheckCashierIsOpen()
                ? WithPermission("Fechamento de caixa", o => o.CanCloseCash, StartClosing)
                : WithPermission("Abertura de caixa", o => o.CanOpenCash, o => StartCashierInput(CashierInput.Opening, "Valor de abertura do caixa", o)));
            GoToWithdrawalCommand = new MvxAsyncCommand(() => IfCashierIsOpen(() =>
                WithPermission("Sangria", o => o.CanWithdraw, o => StartCashierInput(CashierInput.Withdrawal, "Valor da sangria", o))));
            GoToSupplierCommand = new MvxAsyncCommand(() => IfCashierIsOpen(() =>
                WithPermission("Suprimento", o => o.CanSupply, o => StartCashierInput(CashierInput.Supply, "Valor do suprimento", o))));
            GoToChooseSaleToCancelCommand = new MvxAsyncCommand(() => IfCashierIsOpen(() => WithPermission("Cancelar cupom", o => o.CanCancelCoupon, o =>
            {
                _cashierOperator = o;
                ShowSales(false);
                return Task.CompletedTask;
            })));
            ConfirmCancelSaleAlert = new MvxAsyncCommand(CancelChosenSale);
            ReprintSalesCommand = new MvxAsyncCommand(() => IfCashierIsOpen(() =>
            {
                ShowSales(true);
                return Task.CompletedTask;
            }));
            ReprocessNfFCeContingencySalesCommand = new MvxAsyncCommand(ReprocessPendingSales);
            ChangeFiscalModeCommand = new MvxCommand<bool>(ChangeFiscalMode);
            LogOutCommand = new MvxAsyncCommand(() =>
            {
                OperationState.Operator = null;
                return _navigation.Navigate<OperatorLoginViewModel>();
            });
            OpenHelpBrowser = new MvxCommand(() => ShowAlert($"A ajuda do POS está em {HelpAddress}"));
            MenuToFiscalModeIsEnable = OperationState.Pos?.IsNfceInstalled == true || OperationState.Pos?.IsSatDeviceInstalled == true;
            ChangeFiscalMode(MenuToFiscalModeIsEnable);
            OpenOrCloseCash = CheckCashierIsOpen() ? "Fechar caixa" : "Abrir caixa";
            ShowPendingSales();
        }

        /// <summary>
        /// The cashier open at the point of sale, kept for the operators who sign in after.
        /// </summary>
        public CashierOpeningModel CurrentCashierOpening
        {
            get => OperationState.CashierOpening;
            set
            {
                OperationState.CashierOpening = value;
                RaisePropertyChanged();
                OpenOrCloseCash = value == null ? "Abrir caixa" : "Fechar caixa";
            }
        }

        public bool CheckCashierIsOpen() => CurrentCashierOpening != null;

        public IMvxCommand GoToCashierOpenOrCloseCommand { get; private set; }
        public IMvxCommand GoToWithdrawalCommand { get; private set; }
        public IMvxCommand GoToSupplierCommand { get; private set; }
        public IMvxCommand GoToChooseSaleToCancelCommand { get; private set; }

        /// <summary>
        /// Cancels the sale chosen in the list and marked with Excluir venda.
        /// </summary>
        public IMvxCommand ConfirmCancelSaleAlert { get; private set; }

        public IMvxCommand ReprintSalesCommand { get; private set; }
        public IMvxCommand ReprocessNfFCeContingencySalesCommand { get; private set; }

        /// <summary>
        /// True chooses the fiscal mode, false the order mode.
        /// </summary>
        public IMvxCommand ChangeFiscalModeCommand { get; private set; }

        public IMvxCommand ToggleButtonStateCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand LogOutCommand { get; private set; }
        public IMvxCommand OpenHelpBrowser { get; private set; }

        public void SetReprocessingSales() => ReprocessNfFCeContingencySalesCommand.Execute();

        /// <summary>
        /// The sales of the open cashier, to cancel one or to reprint one.
        /// </summary>
        public ObservableCollection<SaleModel> Sales { get; } = new ObservableCollection<SaleModel>();

        /// <summary>
        /// The sale chosen in the list; while reprinting, choosing it prints its receipt again.
        /// </summary>
        public SaleModel SelectedSale
        {
            get => _selectedSale;
            set
            {
                if (SetProperty(ref _selectedSale, value) && value != null && _reprinting)
                    _ = Reprint(value.Sale);
            }
        }

        /// <summary>
        /// The list is shown to cancel a sale.
        /// </summary>
        public bool CancelSaleIsVisible
        {
            get => _cancelSaleIsVisible;
            set => SetProperty(ref _cancelSaleIsVisible, value);
        }

        /// <summary>
        /// The payment forms of the cashier being closed with the amounts counted so far.
        /// </summary>
        public ObservableCollection<CashierBalancingPaymentFormModel> ReportedPaymentForms { get; } = new ObservableCollection<CashierBalancingPaymentFormModel>();

        /// <summary>
        /// What the cashier entry does: open the cashier or close it.
        /// </summary>
        public string OpenOrCloseCash
        {
            get => _openOrCloseCash;
            set => SetProperty(ref _openOrCloseCash, value);
        }

        /// <summary>
        /// There are pending sales; their count is OperationState.NfCeContingencySalesCount.
        /// </summary>
        public bool NfCeContingencySalesIsEnable
        {
            get => _nfCeContingencySalesIsEnable;
            set => SetProperty(ref _nfCeContingencySalesIsEnable, value);
        }

        /// <summary>
        /// The point of sale emits fiscal receipts (NFC-e or SAT), so the fiscal mode may be chosen.
        /// </summary>
        public bool MenuToFiscalModeIsEnable { get; set; }

        public Color OrderModeColor
        {
            get => _orderModeColor;
            set => SetProperty(ref _orderModeColor, value);
        }

        /// <summary>
        /// The mode the cart is in: order, fiscal, or reprinting while a sale is chosen to reprint.
        /// </summary>
        public string ModeReprintText
        {
            get => _modeReprintText;
            set => SetProperty(ref _modeReprintText, value);
        }

        public bool IsNotReadOnly { get; set; } = true;
        public bool IsOrderCenterEnabled { get; set; }
        public bool IsDefaultScreenOrderCenter { get; set; }
        public string ToggleButtonIcon { get; set; }

        /// <summary>
        /// The keypad types a value of the cashier, so its confirmation is the cashier's.
        /// </summary>
        private bool TypesForCashier => _cashierInput != CashierInput.None;

        private void SetCashierInput(CashierInput input)
        {
            _cashierInput = input;
            RaisePropertyChanged(nameof(AddCommaEnabled));
        }

        private Task IfCashierIsOpen(Func<Task> operation)
        {
            if (CheckCashierIsOpen())
                return operation();
            ShowAlert("O caixa está fechado: abra o caixa primeiro.");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Voltar leaves what the keypad types for the cashier.
        /// </summary>
        private void CancelCashierInput()
        {
            SetInput(null);
            ReportedPaymentForms.Clear();
        }

        private Task StartCashierInput(CashierInput input, string title, PosCollaboratorResponse permitted)
        {
            CloseItem();
            SetInput(title);
            SetCashierInput(input);
            _cashierOperator = permitted;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The keypad's confirmation while it types for the cashier.
        /// </summary>
        private Task ConfirmCashierTypedValue()
        {
            var input = _cashierInput;
            var value = Parse(TypedValue);
            if (value == null || value < 0 || (value == 0 && (input == CashierInput.Withdrawal || input == CashierInput.Supply)))
            {
                ShowAlert($"Valor inválido: {TypedValue}.");
                return Task.CompletedTask;
            }

            if (input == CashierInput.Closing)
            {
                ReportedPaymentForms[_closingIndex++].ReportedValue = Math.Round(value.Value, 2);
                return AskNextCount();
            }

            SetInput(null);
            return input == CashierInput.Opening ? OpenCashier(Math.Round(value.Value, 2)) : SendMovement(input, Math.Round(value.Value, 2));
        }

        private Task OpenCashier(double value)
        {
            var now = DateTime.Now;
            var opening = new PosCashierOpeningRequest
            {
                CompanyId = OperationState.Company?.SimplifiedId ?? 0,
                CashierOpeningId = Guid.NewGuid(),
                PointOfSaleId = OperationState.Pos?.Id,
                OperatorId = _cashierOperator?.Id,
                AdditionValue = value,
                MovementDate = now,
                OpeningDate = now
            };
            return SendForCashier("Caixa não aberto", () => _api.OpenCashier(opening), () =>
            {
                CurrentCashierOpening = new CashierOpeningModel { Id = opening.CashierOpeningId, ReceiptSequencingTypeID = OperationState.Pos?.PasswordConfig ?? 0 };
                ShowAlert($"Caixa aberto com {value:C}.");
            });
        }

        /// <summary>
        /// A withdrawal or a supply: a movement of the open cashier with its type and value, and no
        /// items.
        /// </summary>
        private Task SendMovement(CashierInput input, double value)
        {
            var name = input == CashierInput.Withdrawal ? "Sangria" : "Suprimento";
            var code = input == CashierInput.Withdrawal ? WithdrawalMovementCode : SupplyMovementCode;
            var now = DateTime.Now;
            var movement = new PosSaleRequest
            {
                Id = Guid.NewGuid(),
                CompanyId = OperationState.Company?.SimplifiedId ?? 0,
                CashierOpeningId = CurrentCashierOpening.Id,
                PointOfSaleId = OperationState.Pos?.Id,
                OperatorId = _cashierOperator?.Id,
                MovementTypeId = _cache.MovementTypes.FirstOrDefault(m => m.Code == code)?.Id ?? Guid.Empty,
                TotalValue = value,
                MovementDate = now,
                EmissionDate = now
            };
            return SendForCashier("Movimento não registrado", () => _api.SendCashierMovement(movement), () => ShowAlert($"Movimento registrado: {name} de {value:C}."));
        }

        /// <summary>
        /// Closing asks the amount counted for each payment form, then sends them.
        /// </summary>
        private Task StartClosing(PosCollaboratorResponse permitted)
        {
            _cashierOperator = permitted;
            _closingIndex = 0;
            ReportedPaymentForms.Clear();
            foreach (var form in _cache.PaymentForms)
                ReportedPaymentForms.Add(new CashierBalancingPaymentFormModel { PaymentFormId = form.Id, PaymentFormName = form.Name });
            return AskNextCount();
        }

        private Task AskNextCount()
        {
            var next = ReportedPaymentForms.ElementAtOrDefault(_closingIndex);
            if (next != null)
                return StartCashierInput(CashierInput.Closing, $"Valor contado em {next.PaymentFormName}", _cashierOperator);

            SetInput(null);
            var now = DateTime.Now;
            var balancing = new PosCashierBalancingRequest
            {
                Id = Guid.NewGuid(),
                CompanyId = OperationState.Company?.SimplifiedId ?? 0,
                CashierOpeningId = CurrentCashierOpening.Id,
                PointOfSaleId = OperationState.Pos?.Id,
                OperatorId = _cashierOperator?.Id,
                MovementDate = now,
                ClosingDate = now,
                PaymentForms = ReportedPaymentForms.Select(f => new PosCashierBalancingRequest.CashierBalancingPaymentForm
                {
                    Id = Guid.NewGuid(),
                    PaymentFormId = f.PaymentFormId,
                    ReportedValue = f.ReportedValue
                }).ToList()
            };
            return SendForCashier("Caixa não fechado", () => _api.CloseCashier(balancing), () =>
            {
                CurrentCashierOpening = null;
                ReportedPaymentForms.Clear();
                ShowAlert("Caixa fechado.");
            }, ReportedPaymentForms.Clear);
        }

        /// <summary>
        /// Sends what the cashier did; a refusal or an unreachable API offers to try again.
        /// </summary>
        private async Task SendForCashier(string failure, Func<Task> call, Action done, Action giveUp = null)
        {
            IsLoading = true;
            try
            {
                await call();
            }
            catch (ErpApiException exception)
            {
                ShowOptions(failure, exception.Message, () => SendForCashier(failure, call, done, giveUp), () =>
                {
                    giveUp?.Invoke();
                    return Task.CompletedTask;
                });
                return;
            }
            finally
            {
                IsLoading = false;
            }

            done();
        }

        #region Sales

        private void ShowSales(bool reprinting)
        {
            _reprinting = false;
            SelectedSale = null;
            Sales.Clear();
            var index = 0;
            foreach (var sale in CurrentCashierOpening.Sales)
                Sales.Add(new SaleModel
                {
                    SaleIndex = ++index,
                    EmissionDate = sale.EmissionDate,
                    TotalValue = sale.TotalValue,
                    CanceledItemColor = sale.IsCancelled ? CanceledSaleColor : Color.Black,
                    Sale = sale
                });
            if (Sales.Count == 0)
            {
                ShowAlert("Nenhuma venda neste caixa.");
                return;
            }

            _reprinting = reprinting;
            CancelSaleIsVisible = !reprinting;
            ModeReprintText = reprinting ? "Reimpressão" : ModeText;
            IsPopupOpen = true;
        }

        private void CloseSales()
        {
            _reprinting = false;
            CancelSaleIsVisible = false;
            ModeReprintText = ModeText;
            IsPopupOpen = false;
            Sales.Clear();
        }

        private async Task Reprint(PosSaleRequest sale)
        {
            CloseSales();
            IsLoading = true;
            var printed = await ReceiptPrinter().Print(sale);
            IsLoading = false;
            if (printed)
                ShowAlert("Comprovante reimpresso.");
            else
                ShowOptions("Comprovante não impresso", "A impressora não imprimiu o comprovante.", () => Reprint(sale), () => Task.CompletedTask);
        }

        /// <summary>
        /// The sale marked in the list is cancelled for the operator permitted to cancel it.
        /// </summary>
        private Task CancelChosenSale()
        {
            if (!CancelSaleIsVisible)
                return Task.CompletedTask;
            var chosen = Sales.FirstOrDefault(s => s.RemoveSaleSwitchIsVisible);
            if (chosen == null || chosen.Sale.IsCancelled)
            {
                ShowAlert(chosen == null ? "Escolha a venda e toque em Excluir venda." : $"A venda {chosen.SaleIndex} já está cancelada.");
                return Task.CompletedTask;
            }

            var sale = chosen.Sale;
            var cancel = new PosSaleRequest
            {
                Id = sale.Id,
                CompanyId = sale.CompanyId,
                CashierOpeningId = sale.CashierOpeningId,
                PointOfSaleId = sale.PointOfSaleId,
                MovementTypeId = sale.MovementTypeId,
                IsCancelled = true,
                CancelDate = DateTime.Now,
                CancelOperatorId = _cashierOperator?.Id
            };
            return SendForCashier("Venda não cancelada", () => _api.CancelSale(cancel), () =>
            {
                sale.IsCancelled = true;
                sale.CancelDate = cancel.CancelDate;
                sale.CancelOperatorId = cancel.CancelOperatorId;
                CloseSales();
                ShowAlert($"Venda {chosen.SaleIndex} cancelada.");
            });
        }

        #endregion

        #region Pending sales

        /// <summary>
        /// A sale the ERP API could not be reached for is kept to be sent again; it counts as
        /// pending until then.
        /// </summary>
        private void KeepPending(PosSaleRequest sale)
        {
            OperationState.PendingSales.Add(sale);
            ShowPendingSales();
        }

        private void ShowPendingSales()
        {
            OperationState.NfCeContingencySalesCount = OperationState.PendingSales.Count;
            NfCeContingencySalesIsEnable = OperationState.PendingSales.Count > 0;
        }

        /// <summary>
        /// Sends the pending sales again, in their order; they stop at the first the API can't be
        /// reached for. A refused one stays pending with the reason shown.
        /// </summary>
        private async Task ReprocessPendingSales()
        {
            var pending = OperationState.PendingSales;
            if (pending.Count == 0)
            {
                ShowAlert("Nenhuma venda pendente.");
                return;
            }

            string failure = null;
            IsLoading = true;
            foreach (var sale in pending.ToList())
            {
                try
                {
                    await _api.SendSale(sale);
                    pending.Remove(sale);
                }
                catch (ErpApiException exception)
                {
                    failure = exception.Message;
                    if (exception.IsUnreachable)
                        break;
                }
            }

            IsLoading = false;
            ShowPendingSales();
            ShowAlert(pending.Count == 0 ? "Vendas pendentes enviadas." : $"Vendas pendentes: {pending.Count}. {failure}");
        }

        #endregion

        #region Modes

        private string ModeText => _orderMode ? "Modo pedido" : "Modo fiscal";

        /// <summary>
        /// The fiscal mode where the point of sale emits fiscal receipts; the order mode always.
        /// </summary>
        private void ChangeFiscalMode(bool fiscal)
        {
            if (fiscal && !MenuToFiscalModeIsEnable)
            {
                ShowAlert("Este POS não emite cupom fiscal: só o modo pedido está disponível.");
                return;
            }

            _orderMode = !fiscal;
            OrderModeColor = fiscal ? FiscalModeTextColor : OrderModeTextColor;
            ModeReprintText = ModeText;
        }

        #endregion
    }
}
