using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cashier's opening and closing, withdrawal and supply, the sales list with its cancel
    /// and reprint, the order and fiscal modes, pending sales, logging out and help. Their
    /// behaviour comes with the cashier issue: until then the commands do nothing and the values
    /// keep their defaults.
    /// </summary>
    public partial class CartViewModel
    {
        public CashierOpeningModel CurrentCashierOpening { get; set; }

        public bool CheckCashierIsOpen() => CurrentCashierOpening != null;

        public IMvxCommand GoToCashierOpenOrCloseCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand GoToWithdrawalCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand GoToSupplierCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand GoToChooseSaleToCancelCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand ConfirmCancelSaleAlert { get; } = new MvxCommand(() => { });
        public IMvxCommand ReprintSalesCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand ReprocessNfFCeContingencySalesCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand ChangeFiscalModeCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand ToggleButtonStateCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand LogOutCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand OpenHelpBrowser { get; } = new MvxCommand(() => { });

        public void SetReprocessingSales()
        {
        }

        public string OpenOrCloseCash { get; set; }
        public bool NfCeContingencySalesIsEnable { get; set; }
        public bool MenuToFiscalModeIsEnable { get; set; }
        public Color OrderModeColor { get; set; }
        public string ModeReprintText { get; set; }
        public bool IsNotReadOnly { get; set; } = true;
        public bool IsOrderCenterEnabled { get; set; }
        public bool IsDefaultScreenOrderCenter { get; set; }
        public string ToggleButtonIcon { get; set; }
    }
}
