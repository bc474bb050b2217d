using System.Collections.ObjectModel;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using MvvmCross.Commands;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cart's payment, discount, consumer, observation and seller, and confirming the sale.
    /// Their behaviour comes with the payment issue: until then the commands do nothing and the
    /// values keep their defaults.
    /// </summary>
    public partial class CartViewModel
    {
        public IMvxCommand GoToPaymentCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddPaymentCommand { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand RemovePaymentCommand { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand ConfirmTotalPaymentForm { get; } = new MvxCommand(() => { });
        public IMvxCommand TreatmentValuesCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddConsumerCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddConsumerNameCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddDiscountCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddObservationCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand CancelWarningPrePaymentCommand { get; } = new MvxCommand(() => { });

        public ObservableCollection<PosPaymentFormResponse> PaymentForms { get; set; } = new ObservableCollection<PosPaymentFormResponse>();
        public ObservableCollection<FormaPagamentoSellViewModel> FormasPagamento { get; set; } = new ObservableCollection<FormaPagamentoSellViewModel>();
        public PosPaymentFormResponse SelectPaymentForm { get; set; }
        public PosPaymentFormResponse.PosPaymentFormTerm SelectPaymentTerm { get; set; }
        public PosPaymentFormGroupResponse CurrentSelectedPaymentFormGroup { get; set; }
        public bool PaymentChosen { get; set; }
        public bool PaymentTermChosen { get; set; }
        public bool PaymentEditIsVisible { get; set; }
        public bool PaymentTermEditIsVisible { get; set; }
        public bool ChoosePaymentTermIsVisible { get; set; }
        public double PaymentTypValue { get; set; }
        public double RestantePagamento { get; set; }
        public Color TextSelectColor { get; set; }
        public bool WarningPrePaymentIsVisible { get; set; }

        public bool ApplyDiscount { get; set; }
        public bool PercentageDiscount { get; set; }
        public string DiscountTypeText { get; set; }
        public string CpfAdded { get; set; }
        public string BtnAddMoedaDescription { get; set; }

        public void CanExecuteConfirmOperationCommand()
        {
        }

        public void ExecuteChangePaymentTypedValueCommand(string value)
        {
        }

        #region Seller

        public bool IsOperatorSellEnabled { get; set; }
        public bool SellerIsVisible { get; set; }
        public bool SellerPinErrorVisible { get; set; }
        public IMvxCommand AddNumber { get; } = new MvxCommand<string>(_ => { });
        public string FirstTypedNumber { get; set; }
        public string SecondTypedNumber { get; set; }
        public string ThirdTypedNumber { get; set; }
        public string ForthTypedNumber { get; set; }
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

        #endregion

        #region Options after a failed payment

        public bool OptionScreenIsVisible { get; set; }
        public IMvxCommand AbortOperationCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand TryAgainCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand CancellationCommand { get; } = new MvxCommand(() => { });

        #endregion
    }
}
