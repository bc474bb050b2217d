using System;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.Printer;
using Draberix.Solus.Pdv.Application.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Confirming the sale: it is sent to the ERP API, its receipt is printed on the point of
    /// sale's printer, and the cart is emptied for the next sale. A refused sale, an unreachable
    /// API or a printer that fails shows OptionScreen: try again or give up.
    /// </summary>
    public partial class CartViewModel
    {
        /// <summary>
        /// The code of the movement type of a sale.
        /// </summary>
        private const string SaleMovementCode = "VENDA";

        private bool _optionScreenIsVisible;
        private Func<Task> _optionRetry;
        private Func<Task> _optionGiveUp;

        public bool OptionScreenIsVisible
        {
            get => _optionScreenIsVisible;
            set => SetProperty(ref _optionScreenIsVisible, value);
        }

        /// <summary>
        /// Gives up ("Cancelar").
        /// </summary>
        public IMvxCommand AbortOperationCommand { get; private set; }

        public IMvxCommand TryAgainCommand { get; private set; }

        /// <summary>
        /// Goes on without what failed ("Prosseguir"): the same as giving up.
        /// </summary>
        public IMvxCommand CancellationCommand { get; private set; }

        /// <summary>
        /// The sale is confirmed once the payments cover its total and, where the point of sale
        /// asks for one, it has a seller.
        /// </summary>
        private async Task ConfirmSale()
        {
            UpdatePaymentTotals();
            if (!PaymentIsVisible || !cart.Any(l => l.IsActive))
                return;
            if (RestantePagamento > 0)
            {
                ShowAlert($"Faltam {RestantePagamento:C} para completar o pagamento.");
                return;
            }

            if (OperationState.Pos?.AskSeller == true && Seller == null)
            {
                AskSeller();
                return;
            }

            await IfCashierIsOpen(() => SendSale(BuildSale()));
        }

        /// <summary>
        /// The sale of the cart's lines and the payments. The consumer, the seller and the typed
        /// observation have no fields of their own in the sale: they go into its observation.
        /// </summary>
        private PosSaleRequest BuildSale()
        {
            var lines = cart.Where(l => l.IsActive).ToList();
            var payments = FormasPagamento.Select(p => new PosSaleRequest.SalePaymentForm { Id = Guid.NewGuid(), PaymentFormId = p.Id, Value = p.Valor }).ToList();
            var cash = payments.LastOrDefault(p => IsCash(p.PaymentFormId));
            if (cash != null)
                cash.ChangeValue = ChangeValue;
            var observation = string.Join(" | ", new[]
            {
                _consumerCpf == null ? null : "CPF do consumidor: " + FormatCpf(_consumerCpf),
                string.IsNullOrWhiteSpace(ConsumerName) ? null : "Consumidor: " + ConsumerName.Trim(),
                Seller == null ? null : "Vendedor: " + Seller.Name,
                Observation?.Trim()
            }.Where(s => !string.IsNullOrEmpty(s)));
            var now = DateTime.Now;
            return new PosSaleRequest
            {
                Id = Guid.NewGuid(),
                CompanyId = OperationState.Company?.SimplifiedId ?? 0,
                CashierOpeningId = CashierOpeningIdForSale(),
                PointOfSaleId = OperationState.Pos?.Id,
                OperatorId = OperationState.Operator?.Id,
                MovementTypeId = _cache.MovementTypes.FirstOrDefault(m => m.Code == SaleMovementCode)?.Id ?? Guid.Empty,
                BuyValue = Math.Round(lines.Sum(l => l.TotalValue), 2),
                DiscountValue = Math.Round(TotalDiscount + DiscountValue, 2),
                AdditionValue = ServiceChargeTotal(),
                TotalValue = SaleTotal,
                PaidValue = Math.Round(FormasPagamento.Sum(p => p.Valor), 2),
                ChangeValue = ChangeValue,
                HeadCount = ClosingHeadCount(),
                MovementDate = now,
                EmissionDate = now,
                IsOrder = _orderMode,
                Observation = observation.Length == 0 ? null : observation,
                Items = lines.Select(l => new PosSaleRequest.SaleItem
                {
                    Id = Guid.NewGuid(),
                    ProductId = l.ProductId,
                    ProductBarCode = l.Product?.MainBarcode,
                    MarketingClassificationId = l.Product?.MarketingClassificationId ?? Guid.Empty,
                    OrderCheckHistoryId = l.OrderCheckHistoryId,
                    Quantity = l.Quantity,
                    CostValue = l.Product?.MainPrice?.Cost,
                    SellValue = l.SellValue,
                    TotalValue = l.TotalValue,
                    ProductName = l.ProductName,
                    ProductUnitAcronym = l.Product?.ProductUnitAcronym,
                    ProductGoalName = l.Product?.ProductGoalName,
                    NcmCode = l.Product?.NcmCode
                }).ToList(),
                PaymentForms = payments
            };
        }

        /// <summary>
        /// The cashier opening a sale belongs to: the open one, which a sale needs.
        /// </summary>
        private Guid CashierOpeningIdForSale() => CurrentCashierOpening.Id;

        /// <summary>
        /// Sends the sale; once the API keeps it, its receipt is printed.
        /// </summary>
        private async Task SendSale(PosSaleRequest sale)
        {
            ErpApiException failure = null;
            IsLoading = true;
            try
            {
                await _api.SendSale(sale);
            }
            catch (ErpApiException exception)
            {
                failure = exception;
            }
            finally
            {
                IsLoading = false;
            }

            if (failure == null)
                await PrintReceipt(sale);
            else if (failure.IsUnreachable)
                await SaleApiUnreachable(sale, failure);
            else
                ShowOptions("Venda não concluída", failure.Message, () => SendSale(sale), () => Task.CompletedTask);
        }

        /// <summary>
        /// The ERP API could not be reached at all: the sale is kept as a pending sale, to be sent
        /// again from the menu, and is completed with its receipt.
        /// </summary>
        private async Task SaleApiUnreachable(PosSaleRequest sale, ErpApiException exception)
        {
            KeepPending(sale);
            await PrintReceipt(sale);
            if (!OptionScreenIsVisible)
                ShowAlert($"{exception.Message} A venda ficou pendente: reprocesse as vendas quando o servidor voltar.");
        }

        /// <summary>
        /// Prints the receipt of a kept sale; when the printer fails, printing again or giving up
        /// the receipt, the sale being kept either way.
        /// </summary>
        private async Task PrintReceipt(PosSaleRequest sale)
        {
            IsLoading = true;
            var printed = await ReceiptPrinter().Print(sale);
            IsLoading = false;
            if (printed)
                CompleteSale(sale);
            else
                ShowOptions("Comprovante não impresso", "A venda foi registrada, mas a impressora não imprimiu o comprovante.", () => PrintReceipt(sale), () =>
                {
                    CompleteSale(sale);
                    return Task.CompletedTask;
                });
        }

        /// <summary>
        /// The receipt printer on the printer chooser MainActivity registered, when it did.
        /// </summary>
        private SaleReceiptPrinter ReceiptPrinter()
        {
            var chooser = Mvx.IoCProvider != null && Mvx.IoCProvider.CanResolve<IPrinterChooser>() ? Mvx.IoCProvider.Resolve<IPrinterChooser>() : null;
            return new SaleReceiptPrinter(chooser, _cache, OperationState);
        }

        /// <summary>
        /// The sale is done: it joins the sales of the open cashier, and the cart and the payment
        /// start empty for the next sale.
        /// </summary>
        private void CompleteSale(PosSaleRequest sale)
        {
            CloseOrderChecksPaid();
            CurrentCashierOpening.Sales.Add(sale);
            cart.Clear();
            _lastItemId = 0;
            UpdateTotals();
            OperationState.ServiceCharges = null;
            FormasPagamento.Clear();
            PaymentForms.Clear();
            CurrentSelectedPaymentFormGroup = null;
            DiscountValue = 0;
            _consumerCpf = null;
            ConsumerName = null;
            CpfAdded = null;
            Observation = null;
            ObservationIsVisible = false;
            Seller = null;
            SetInput(null);
            UpdatePaymentTotals();
            PaymentIsVisible = false;
            ShowAlert(sale.ChangeValue > 0 ? $"Venda concluída. Troco: {sale.ChangeValue:C}" : "Venda concluída.");
        }

        private void ShowOptions(string title, string message, Func<Task> retry, Func<Task> giveUp)
        {
            Title = title;
            TypedMessage = message;
            _optionRetry = retry;
            _optionGiveUp = giveUp;
            OptionScreenIsVisible = true;
        }

        private Task CloseOptions(Func<Task> next)
        {
            OptionScreenIsVisible = false;
            return next?.Invoke() ?? Task.CompletedTask;
        }
    }
}
