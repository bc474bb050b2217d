using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.ViewModels.Enums;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using MvvmCross.Commands;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Order checks and the table map. Their behaviour comes with the order-check issue: until
    /// then the commands do nothing and the values keep their defaults.
    /// </summary>
    public partial class CartViewModel
    {
        public OrderCheckAction OrderCheckAction { get; set; }
        public string DigitTitle { get; set; }
        public bool DigitCodeIsVisible { get; set; }
        public int TypedIntValue { get; set; }
        public string NumericConfirmContent { get; set; }

        public IMvxCommand DigitCodeCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand RefreshMapCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand ConsultOrderCheckCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand PrintListCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand BlockOrderCheckCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand CancelOrderCheckCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand CloseOrderCheckCommand { get; } = new MvxCommand<bool>(_ => { });
        public IMvxCommand TableChangeCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand AddHeadToOrderCheckCommand { get; } = new MvxCommand(() => { });
        public IMvxCommand SelectOrderCheckCommand { get; } = new MvxCommand<OrderCheckMapModel>(_ => { });
        public IMvxCommand ButtonOrderCheckMapCommand { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand OrderCheckMapViewStatusCommand { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand RemoveFromOrderCheckSelectedCommand { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand SelectOrderCheck { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand SelectOrderCheckItem { get; } = new MvxCommand<object>(_ => { });
        public IMvxCommand UpdateOrderCheckTransfer { get; } = new MvxCommand<OrderCheckMapModel>(_ => { });

        public void RefreshOrderCheckView()
        {
        }

        public void ExecuteTransferCommand(bool fromCart)
        {
        }

        public void ExecuteUpdateOrderCheckItemsTransfer(OrderCheckItemModel item)
        {
        }

        public void ShowAlertTransferCombo()
        {
        }

        public void PesquisarMesa(string query)
        {
        }

        public Task FillSelectedOrderChecksItems(bool isMultiple, bool printList) => Task.CompletedTask;

        public Task FillServiceCharges(bool isMultiple) => Task.CompletedTask;

        public OrderCheckItemModel ItemTransferSelected { get; set; }
        public OrderCheckMapModel OrderCheckSelected { get; set; }
        public bool DestinationAdded { get; set; }
        public bool OrderCheckIsVisible { get; set; }
        public bool MultipleOrdersSelectIsVisible { get; set; }
        public bool IsOrderMapEnabled { get; set; }
        public bool IsDefaultScreenOrderCheckDigit { get; set; }
        public bool IsDefaultScreenCloseOrderCheck { get; set; }
        public bool OrderCheckMapIsVisible { get; set; }
        public bool MenuOrderCheckIsVisible { get; set; }
        public Color MenuOrderCheckMapColor { get; set; }
        public string OrderCheckLabel { get; set; }
        public string OrderCheckLink { get; set; }
        public bool OrderCheckLinkIsEnable { get; set; }
        public bool ChangeBlock { get; set; }
        public bool ChangeNotExists { get; set; }
        public Color ChangeNotExistsColor { get; set; }
        public bool TransferMenuIsEnabled { get; set; }
        public string TransferMenuText { get; set; }
        public bool MenuOptionsEnable { get; set; }
        public Color MenuOptionsEnableColor { get; set; }
    }
}
