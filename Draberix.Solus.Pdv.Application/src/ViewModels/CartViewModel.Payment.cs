using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using MvvmCross.Commands;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cart's payment: the payment forms of the loaded cache by group, with a term where the
    /// form has terms, the values typed on the keypad (what is left to pay by default), the change,
    /// the discount on the sale, the consumer, the observation and the seller. Sending the sale is
    /// in the Sale part.
    /// </summary>
    public partial class CartViewModel
    {
        /// <summary>
        /// The payment form (or group) that takes more than what is left to pay and gives change.
        /// </summary>
        private const string CashPaymentName = "DINHEIRO";

        private bool _paymentIsVisible;
        private PosPaymentFormResponse _selectPaymentForm;
        private PosPaymentFormResponse.PosPaymentFormTerm _selectPaymentTerm;
        private PosPaymentFormGroupResponse _currentSelectedPaymentFormGroup;
        private bool _paymentChosen;
        private bool _paymentTermChosen;
        private bool _paymentEditIsVisible;
        private bool _paymentTermEditIsVisible;
        private bool _choosePaymentTermIsVisible;
        private double _paymentTypValue;
        private double _restantePagamento;
        private double _saleTotal;
        private double _discountValue;
        private double _changeValue;
        private string _paymentInputTitle;
        private bool _warningPrePaymentIsVisible;
        private bool _applyDiscount;
        private bool _percentageDiscount;
        private string _discountTypeText;
        private bool _typingConsumerCpf;
        private string _consumerCpf;
        private string _consumerName;
        private string _cpfAdded;
        private string _observation;
        private bool _observationIsVisible;

        partial void InitializePayment()
        {
            GoToPaymentCommand = new MvxCommand(OpenPayment);
            AddPaymentCommand = new MvxCommand<PosPaymentFormGroupResponse>(ChoosePaymentFormGroup);
            RemovePaymentCommand = new MvxCommand<FormaPagamentoSellViewModel>(payment =>
            {
                FormasPagamento.Remove(payment);
                UpdatePaymentTotals();
            });
            TreatmentValuesCommand = new MvxCommand(UpdatePaymentTotals);
            ConfirmTotalPaymentForm = new MvxAsyncCommand(ConfirmSale);
            AddDiscountCommand = new MvxAsyncCommand(() => WithPermission("Desconto na venda", o => o.CanApplyDiscount, _ =>
            {
                SetInput(null, discount: true);
                return Task.CompletedTask;
            }));
            AddConsumerCommand = new MvxCommand(() => SetInput("CPF do consumidor", consumerCpf: true));
            AddConsumerNameCommand = new MvxCommand(AddConsumerName);
            AddObservationCommand = new MvxCommand(() => ObservationIsVisible = true);
            CancelWarningPrePaymentCommand = new MvxCommand(() => WarningPrePaymentIsVisible = false);
            AddNumber = new MvxCommand<string>(digit =>
            {
                if ((TypedValue?.Length ?? 0) < 4)
                    TypedValue += digit;
            });
            FirstKeyboardText = "1";
            SecondKeyboardText = "2";
            ThirdKeyboardText = "3";
            FourthKeyboardText = "4";
            FifthKeyboardText = "5";
            SixthKeyboardText = "6";
            SeventhKeyboardText = "7";
            EigthKeyboardText = "8";
            NinethKeyboardText = "9";
            TenthKeyboardText = "0";
            TryAgainCommand = new MvxAsyncCommand(() => CloseOptions(_optionRetry));
            AbortOperationCommand = new MvxAsyncCommand(() => CloseOptions(_optionGiveUp));
            CancellationCommand = new MvxAsyncCommand(() => CloseOptions(_optionGiveUp));
        }

        public IMvxCommand GoToPaymentCommand { get; private set; }
        public IMvxCommand AddPaymentCommand { get; private set; }
        public IMvxCommand RemovePaymentCommand { get; private set; }
        public IMvxCommand ConfirmTotalPaymentForm { get; private set; }
        public IMvxCommand TreatmentValuesCommand { get; private set; }
        public IMvxCommand AddConsumerCommand { get; private set; }
        public IMvxCommand AddConsumerNameCommand { get; private set; }
        public IMvxCommand AddDiscountCommand { get; private set; }
        public IMvxCommand AddObservationCommand { get; private set; }
        public IMvxCommand CancelWarningPrePaymentCommand { get; private set; }

        /// <summary>
        /// The payment panel is shown.
        /// </summary>
        public bool PaymentIsVisible
        {
            get => _paymentIsVisible;
            set => SetProperty(ref _paymentIsVisible, value);
        }

        /// <summary>
        /// The groups of the loaded payment forms.
        /// </summary>
        public ObservableCollection<PosPaymentFormGroupResponse> PaymentFormGroups { get; } = new ObservableCollection<PosPaymentFormGroupResponse>();

        /// <summary>
        /// The payment forms of the group last chosen.
        /// </summary>
        public ObservableCollection<PosPaymentFormResponse> PaymentForms { get; } = new ObservableCollection<PosPaymentFormResponse>();

        /// <summary>
        /// The payments added to the sale: the payment form's Id and the value paid with it.
        /// </summary>
        public ObservableCollection<FormaPagamentoSellViewModel> FormasPagamento { get; } = new ObservableCollection<FormaPagamentoSellViewModel>();

        /// <summary>
        /// Choosing a payment form asks its term, when it has terms, or else its value.
        /// </summary>
        public PosPaymentFormResponse SelectPaymentForm
        {
            get => _selectPaymentForm;
            set
            {
                if (!SetProperty(ref _selectPaymentForm, value) || value == null)
                    return;
                PaymentChosen = true;
                SelectPaymentTerm = null;
                PaymentTermChosen = PaymentTermEditIsVisible = false;
                ChoosePaymentTermIsVisible = value.Terms?.Any() == true;
                if (ChoosePaymentTermIsVisible)
                    SetInput(null);
                else
                    StartValueInput();
            }
        }

        /// <summary>
        /// Choosing the term of the chosen form asks its value.
        /// </summary>
        public PosPaymentFormResponse.PosPaymentFormTerm SelectPaymentTerm
        {
            get => _selectPaymentTerm;
            set
            {
                if (!SetProperty(ref _selectPaymentTerm, value) || value == null)
                    return;
                PaymentTermChosen = true;
                PaymentTermEditIsVisible = false;
                ChoosePaymentTermIsVisible = false;
                StartValueInput();
            }
        }

        public PosPaymentFormGroupResponse CurrentSelectedPaymentFormGroup
        {
            get => _currentSelectedPaymentFormGroup;
            set => SetProperty(ref _currentSelectedPaymentFormGroup, value);
        }

        public bool PaymentChosen
        {
            get => _paymentChosen;
            set => SetProperty(ref _paymentChosen, value);
        }

        public bool PaymentTermChosen
        {
            get => _paymentTermChosen;
            set => SetProperty(ref _paymentTermChosen, value);
        }

        /// <summary>
        /// The keypad types the value of the chosen payment form.
        /// </summary>
        public bool PaymentEditIsVisible
        {
            get => _paymentEditIsVisible;
            set
            {
                if (SetProperty(ref _paymentEditIsVisible, value))
                    RaisePropertyChanged(nameof(AddCommaEnabled));
            }
        }

        /// <summary>
        /// Changing the term of the chosen form asks its terms again.
        /// </summary>
        public bool PaymentTermEditIsVisible
        {
            get => _paymentTermEditIsVisible;
            set
            {
                if (!SetProperty(ref _paymentTermEditIsVisible, value) || !value || SelectPaymentForm?.Terms?.Any() != true)
                    return;
                SelectPaymentTerm = null;
                PaymentTermChosen = false;
                ChoosePaymentTermIsVisible = true;
                SetInput(null);
            }
        }

        public bool ChoosePaymentTermIsVisible
        {
            get => _choosePaymentTermIsVisible;
            set => SetProperty(ref _choosePaymentTermIsVisible, value);
        }

        /// <summary>
        /// The value of the payment being typed: what is left to pay until another is typed.
        /// </summary>
        public double PaymentTypValue
        {
            get => _paymentTypValue;
            set
            {
                if (SetProperty(ref _paymentTypValue, value) && PaymentEditIsVisible)
                    CanExecuteConfirmOperationCommand();
            }
        }

        /// <summary>
        /// What is left to pay of the sale's total.
        /// </summary>
        public double RestantePagamento
        {
            get => _restantePagamento;
            set => SetProperty(ref _restantePagamento, value);
        }

        /// <summary>
        /// The cart's total less the discount on the sale, plus the service charges.
        /// </summary>
        public double SaleTotal
        {
            get => _saleTotal;
            private set => SetProperty(ref _saleTotal, value);
        }

        /// <summary>
        /// The discount on the sale, in money.
        /// </summary>
        public double DiscountValue
        {
            get => _discountValue;
            private set => SetProperty(ref _discountValue, value);
        }

        /// <summary>
        /// What the payments pay beyond the total, given back in cash.
        /// </summary>
        public double ChangeValue
        {
            get => _changeValue;
            private set => SetProperty(ref _changeValue, value);
        }

        /// <summary>
        /// What the keypad types for the payment: a payment's value, the discount or the CPF.
        /// </summary>
        public string PaymentInputTitle
        {
            get => _paymentInputTitle;
            private set => SetProperty(ref _paymentInputTitle, value);
        }

        public Color TextSelectColor { get; set; }

        public bool WarningPrePaymentIsVisible
        {
            get => _warningPrePaymentIsVisible;
            set => SetProperty(ref _warningPrePaymentIsVisible, value);
        }

        /// <summary>
        /// The keypad types the discount on the sale.
        /// </summary>
        public bool ApplyDiscount
        {
            get => _applyDiscount;
            set
            {
                if (SetProperty(ref _applyDiscount, value))
                    RaisePropertyChanged(nameof(AddCommaEnabled));
            }
        }

        /// <summary>
        /// The discount is typed as a percentage of the cart's total, not as money.
        /// </summary>
        public bool PercentageDiscount
        {
            get => _percentageDiscount;
            set => SetProperty(ref _percentageDiscount, value);
        }

        public string DiscountTypeText
        {
            get => _discountTypeText;
            set => SetProperty(ref _discountTypeText, value);
        }

        /// <summary>
        /// The consumer's CPF and name, as the cart shows them.
        /// </summary>
        public string CpfAdded
        {
            get => _cpfAdded;
            set => SetProperty(ref _cpfAdded, value);
        }

        public string ConsumerName
        {
            get => _consumerName;
            set => SetProperty(ref _consumerName, value);
        }

        /// <summary>
        /// The sale's observation.
        /// </summary>
        public string Observation
        {
            get => _observation;
            set => SetProperty(ref _observation, value);
        }

        public bool ObservationIsVisible
        {
            get => _observationIsVisible;
            set => SetProperty(ref _observationIsVisible, value);
        }

        public string BtnAddMoedaDescription { get; set; }

        /// <summary>
        /// The keypad types for the payment, so its confirmation is the payment's.
        /// </summary>
        private bool TypesForPayment => PaymentEditIsVisible || ApplyDiscount || _typingConsumerCpf;

        /// <summary>
        /// Opens the payment of the cart's lines and of the operation's service charges: the seller
        /// first, where the point of sale asks for one, then the payment forms by group.
        /// </summary>
        public void OpenPayment()
        {
            if (!cart.Any(l => l.IsActive))
            {
                ShowAlert("Adicione itens ao carrinho antes do pagamento.");
                return;
            }

            CloseItem();
            if (OperationState.Pos?.AskSeller == true && Seller == null)
            {
                AskSeller();
                return;
            }

            PaymentFormGroups.Clear();
            foreach (var group in _cache.PaymentFormGroups.Where(g => _cache.PaymentForms.Any(f => f.Groups?.Any(fg => fg.PaymentFormGroupId == g.Id) == true)))
                PaymentFormGroups.Add(group);
            UpdatePaymentTotals();
            PaymentIsVisible = true;
        }

        /// <summary>
        /// The forms of the chosen group; a group of one form chooses it.
        /// </summary>
        private void ChoosePaymentFormGroup(PosPaymentFormGroupResponse group)
        {
            if (group == null)
                return;
            CurrentSelectedPaymentFormGroup = group;
            SelectPaymentForm = null;
            PaymentForms.Clear();
            foreach (var form in _cache.PaymentForms.Where(f => f.Groups?.Any(g => g.PaymentFormGroupId == group.Id) == true))
                PaymentForms.Add(form);
            if (PaymentForms.Count == 1)
                SelectPaymentForm = PaymentForms[0];
        }

        private void StartValueInput()
        {
            UpdatePaymentTotals();
            SetInput($"Valor em {PaymentName()}", value: true);
            PaymentTypValue = RestantePagamento;
            CanExecuteConfirmOperationCommand();
        }

        /// <summary>
        /// What the keypad types next; the typed text starts empty.
        /// </summary>
        private void SetInput(string title, bool value = false, bool discount = false, bool consumerCpf = false)
        {
            PaymentEditIsVisible = value;
            ApplyDiscount = discount;
            _typingConsumerCpf = consumerCpf;
            SetCashierInput(CashierInput.None);
            PaymentInputTitle = title;
            TypedValue = string.Empty;
            CanExecuteConfirmOperationCommand();
        }

        /// <summary>
        /// The keypad's text changed: it is the payment's value (empty is what is left to pay), or
        /// the seller's PIN.
        /// </summary>
        private void TypedValueChanged()
        {
            if (SellerIsVisible)
                ShowSellerPin();
            else if (PaymentEditIsVisible)
                PaymentTypValue = string.IsNullOrEmpty(TypedValue) ? RestantePagamento : Parse(TypedValue) ?? 0;
            if (TypesForPayment)
                CanExecuteConfirmOperationCommand();
        }

        /// <summary>
        /// Whether what is typed can be confirmed; for a discount, also tells whether it is typed in
        /// money or as a percentage.
        /// </summary>
        public void CanExecuteConfirmOperationCommand()
        {
            if (ApplyDiscount)
            {
                DiscountTypeText = PercentageDiscount ? "Percentual" : "Valor";
                PaymentInputTitle = PercentageDiscount ? "Desconto na venda (%)" : "Desconto na venda (R$)";
                ConfirmOperationEnabled = TypedDiscount() != null;
            }
            else if (PaymentEditIsVisible)
                ConfirmOperationEnabled = PaymentTypValue > 0;
            else if (_typingConsumerCpf)
                ConfirmOperationEnabled = true;
        }

        /// <summary>
        /// The keypad's confirmation while it types for the payment.
        /// </summary>
        private Task ConfirmPaymentTypedValue()
        {
            if (ApplyDiscount)
                AddDiscount();
            else if (_typingConsumerCpf)
                AddConsumerCpf();
            else
                AddPayment();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds the typed value with the chosen form and term. Only cash may pay more than what is
        /// left, the rest being change; a value of zero is not added.
        /// </summary>
        private void AddPayment()
        {
            var form = SelectPaymentForm;
            var value = Math.Round(PaymentTypValue, 2);
            if (form == null || (form.Terms?.Any() == true && SelectPaymentTerm == null))
            {
                ShowAlert(form == null ? "Escolha a forma de pagamento." : "Escolha a condição de pagamento.");
                return;
            }

            if (value <= 0)
            {
                ShowAlert("Digite um valor maior que zero.");
                return;
            }

            if (value > RestantePagamento && !IsCash(form.Id))
            {
                ShowAlert($"{form.Name} não dá troco: o valor não pode passar de {RestantePagamento:C}.");
                return;
            }

            FormasPagamento.Add(new FormaPagamentoSellViewModel { Id = form.Id, Name = PaymentName(), Valor = value });
            SelectPaymentForm = null;
            SelectPaymentTerm = null;
            PaymentChosen = PaymentTermChosen = false;
            SetInput(null);
            UpdatePaymentTotals();
        }

        private string PaymentName() =>
            SelectPaymentTerm == null ? SelectPaymentForm?.Name : $"{SelectPaymentForm?.Name} - {SelectPaymentTerm.PaymentTermName}";

        private bool IsCash(Guid paymentFormId)
        {
            var form = _cache.PaymentForms.FirstOrDefault(f => f.Id == paymentFormId);
            return string.Equals(form?.Name, CashPaymentName, StringComparison.OrdinalIgnoreCase)
                || (form?.Groups?.Any(g => string.Equals(g.PaymentFormGroupName, CashPaymentName, StringComparison.OrdinalIgnoreCase)) ?? false);
        }

        /// <summary>
        /// The sale's total and what is left to pay or to give back, from the cart, the discount,
        /// the service charges and the payments.
        /// </summary>
        private void UpdatePaymentTotals()
        {
            SaleTotal = Math.Round(Math.Max(0, TotalValue - DiscountValue) + ServiceChargeTotal(), 2);
            var paid = FormasPagamento.Sum(p => p.Valor);
            RestantePagamento = Math.Max(0, Math.Round(SaleTotal - paid, 2));
            ChangeValue = Math.Max(0, Math.Round(paid - SaleTotal, 2));
        }

        private double ServiceChargeTotal() => Math.Round(OperationState.ServiceCharges?.Sum(c => c.CalculatedValue) ?? 0, 2);

        private static double? Parse(string typed) =>
            double.TryParse(typed?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : (double?)null;

        public void ExecuteChangePaymentTypedValueCommand(string value)
        {
            var typed = Parse(value);
            if (typed != null)
                PaymentTypValue = typed.Value;
        }

        #region Discount

        /// <summary>
        /// The typed discount in money, or null when it is not a value from zero to less than the
        /// cart's total; zero takes the discount away.
        /// </summary>
        private double? TypedDiscount()
        {
            var typed = Parse(TypedValue);
            if (typed == null || typed < 0)
                return null;
            var discount = Math.Round(PercentageDiscount ? TotalValue * typed.Value / 100 : typed.Value, 2);
            return discount < TotalValue ? discount : (double?)null;
        }

        private void AddDiscount()
        {
            var discount = TypedDiscount();
            if (discount == null)
            {
                ShowAlert($"Desconto inválido: {TypedValue}. Digite um desconto menor que o total, {TotalValue:C}.");
                return;
            }

            DiscountValue = discount.Value;
            SetInput(null);
            UpdatePaymentTotals();
        }

        #endregion

        #region Consumer

        /// <summary>
        /// The typed CPF, when its check digits hold; an empty one takes the CPF away.
        /// </summary>
        private void AddConsumerCpf()
        {
            var digits = new string((TypedValue ?? string.Empty).Where(char.IsDigit).ToArray());
            if (digits.Length > 0 && !IsCpf(digits))
            {
                ShowAlert($"CPF inválido: {TypedValue}.");
                return;
            }

            _consumerCpf = digits.Length > 0 ? digits : null;
            SetInput(null);
            ShowConsumer();
        }

        private void AddConsumerName()
        {
            if (string.IsNullOrWhiteSpace(ConsumerName))
                ShowAlert("Digite o nome do consumidor.");
            else
                ShowConsumer();
        }

        private void ShowConsumer() =>
            CpfAdded = string.Join(" - ", new[] { _consumerCpf == null ? null : "CPF " + FormatCpf(_consumerCpf), ConsumerName?.Trim() }.Where(s => !string.IsNullOrEmpty(s)));

        private static string FormatCpf(string digits) => $"{digits.Substring(0, 3)}.{digits.Substring(3, 3)}.{digits.Substring(6, 3)}-{digits.Substring(9)}";

        /// <summary>
        /// Eleven digits, not all the same, whose last two are the check digits of the ones before.
        /// </summary>
        private static bool IsCpf(string digits)
        {
            if (digits.Length != 11 || digits.Distinct().Count() == 1)
                return false;
            for (var length = 9; length <= 10; length++)
            {
                var sum = 0;
                for (var i = 0; i < length; i++)
                    sum += (digits[i] - '0') * (length + 1 - i);
                if (sum * 10 % 11 % 10 != digits[length] - '0')
                    return false;
            }
            return true;
        }

        #endregion

        #region Seller

        private bool _sellerIsVisible;
        private bool _sellerPinErrorVisible;
        private string _firstTypedNumber;
        private string _secondTypedNumber;
        private string _thirdTypedNumber;
        private string _forthTypedNumber;

        /// <summary>
        /// The seller of the sale, found by the PIN typed on SellerView.
        /// </summary>
        public PosCollaboratorResponse Seller { get; private set; }

        public bool IsOperatorSellEnabled { get; set; }

        public bool SellerIsVisible
        {
            get => _sellerIsVisible;
            set => SetProperty(ref _sellerIsVisible, value);
        }

        public bool SellerPinErrorVisible
        {
            get => _sellerPinErrorVisible;
            set => SetProperty(ref _sellerPinErrorVisible, value);
        }

        /// <summary>
        /// Adds a digit to the PIN (the keypad's text), up to four.
        /// </summary>
        public IMvxCommand AddNumber { get; private set; }

        public string FirstTypedNumber
        {
            get => _firstTypedNumber;
            set => SetProperty(ref _firstTypedNumber, value);
        }

        public string SecondTypedNumber
        {
            get => _secondTypedNumber;
            set => SetProperty(ref _secondTypedNumber, value);
        }

        public string ThirdTypedNumber
        {
            get => _thirdTypedNumber;
            set => SetProperty(ref _thirdTypedNumber, value);
        }

        public string ForthTypedNumber
        {
            get => _forthTypedNumber;
            set => SetProperty(ref _forthTypedNumber, value);
        }

        public string FirstKeyboardText { get; set; }
        public string SecondKeyboardText { get; set; }
        public string ThirdKeyboardText { get; set; }
        public string FourthKeyboardText { get; set; }
        public string FifthKeyboardText { get; set; }
        public string SixthKeyboardText { get; set; }
        public string SeventhKeyboardText { get; set; }
        public string EigthKeyboardText { get; set; }
        public string NinethKeyboardText { get; set; }
        public string TenthKeyboardText { get; set; }

        private void AskSeller()
        {
            SetInput(null);
            SellerPinErrorVisible = false;
            SellerIsVisible = true;
            ShowSellerPin();
        }

        /// <summary>
        /// Shows the typed digits; four digits are the PIN of a collaborator, who is the sale's
        /// seller and of its lines, and the payment opens.
        /// </summary>
        private void ShowSellerPin()
        {
            var pin = TypedValue ?? string.Empty;
            FirstTypedNumber = pin.Length > 0 ? "*" : string.Empty;
            SecondTypedNumber = pin.Length > 1 ? "*" : string.Empty;
            ThirdTypedNumber = pin.Length > 2 ? "*" : string.Empty;
            ForthTypedNumber = pin.Length > 3 ? "*" : string.Empty;
            if (pin.Length < 4)
                return;

            Seller = _cache.Operators.FirstOrDefault(o => o.SellerPin == pin);
            SellerPinErrorVisible = Seller == null;
            SellerIsVisible = Seller == null;
            TypedValue = string.Empty;
            if (Seller == null)
                return;
            foreach (var line in cart)
                line.SellerLogin = Seller.OperatorLogin ?? Seller.Name;
            OpenPayment();
        }

        /// <summary>
        /// Voltar with no line open: closes SellerView, or else leaves the payment (what was added
        /// stays for when it opens again).
        /// </summary>
        private void GoBackInPayment()
        {
            if (SellerIsVisible)
                SellerIsVisible = false;
            else if (PaymentIsVisible)
            {
                SetInput(null);
                PaymentIsVisible = false;
            }
            else if (TypesForCashier)
                CancelCashierInput();
        }

        #endregion
    }
}
