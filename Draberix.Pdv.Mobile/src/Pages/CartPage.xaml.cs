/*
 * Handles taps on the cart page's drawer, popup and order-check menu items by changing state on
 * the CartViewModel held in BindingContext and running its commands. Most handlers follow the same
 * steps: cast BindingContext, clear IsLoading, close whichever drawer, popup or menu flag the tap
 * came from, then execute a view-model command. Order-check items in the main popup first store a
 * caption in DigitTitle and an OrderCheckAction, and often set OperationState.Status to
 * InquiryComanda, so that a later DigitCodeCommand is tied to that operation. Some handlers queue
 * focus and text selection on an entry through the dispatcher, and the pay handler animates the
 * payment grid open.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Enums;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage
    {
        #region Common Events
        /// <summary>
        /// Refreshes the order-check view and clears the loading and menu flags before leaving for
        /// the help site. The browser call is started but not awaited, so OpenHelpBrowser runs and
        /// the drawer closes right away.
        /// </summary>
        private void GridButtonHelpTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.RefreshOrderCheckView();
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            Xamarin.Essentials.Browser.OpenAsync(new Uri("https://help.pos-vendor.example/pt-BR/"));
            vm.OpenHelpBrowser.Execute();
            Drawer.IsOpen = false;
        }
        /// <summary>
        /// Puts the view model into sales reprocessing through SetReprocessingSales. The drawer is
        /// closed last, after the flags are reset.
        /// </summary>
        private void GridReprocessButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.SetReprocessingSales();
            Drawer.IsOpen = false;
        }
        /// <summary>
        /// Opens the platform page in the external browser. Unlike the help item, no view-model
        /// command is run here.
        /// </summary>
        private void GoToPlatformPageButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            
            Xamarin.Essentials.Browser.OpenAsync(new Uri("https://app.pos-vendor.example/?utm_source=pdv&utm_medium=erp&utm_campaign=acesso"));
            Drawer.IsOpen = false;
        }
        /// <summary>
        /// Resets the loading and menu flags before LogOutCommand runs, then closes the drawer.
        /// </summary>
        private void GridLogOutButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.LogOutCommand.Execute();
            Drawer.IsOpen = false;
        }
        /// <summary>
        /// Shows the options popup through the bound IsPopupOpen flag instead of setting the
        /// RadPopupCartView control directly.
        /// </summary>
        private void LabelRightTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.IsPopupOpen = true;
        }

        /// <summary>
        /// Items in the cart popup close both the RadPopupCartView control and the bound
        /// IsPopupOpen flag before navigating, so the control and the flag agree. The four handlers
        /// that follow use the same order with a different command.
        /// </summary>
        private void GridConsumerButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupCartView.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.AddConsumerCommand.Execute();
        }

        /// <summary>
        /// Opens the screen for opening or closing the cashier.
        /// </summary>
        private void GridCashierCloseButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupCartView.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.GoToCashierOpenOrCloseCommand.Execute();
        }

        /// <summary>
        /// Starts the withdrawal flow.
        /// </summary>
        private void GridWithdrawalButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupCartView.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.GoToWithdrawalCommand.Execute();
        }

        /// <summary>
        /// Starts the supply flow.
        /// </summary>
        private void GridSuplierButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupCartView.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.GoToSupplierCommand.Execute();
        }

        /// <summary>
        /// Goes to choosing a sale to cancel.
        /// </summary>
        private void GridCancelCouponButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupCartView.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.GoToChooseSaleToCancelCommand.Execute();
        }

        /// <summary>
        /// Both fiscal-mode gestures use ChangeFiscalModeCommand and differ only in its argument:
        /// false here, true in the next handler.
        /// </summary>
        private void OrdeTapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.ChangeFiscalModeCommand.Execute(false);
        }

        private void FiscalModeTapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.MenuIsOpen = false;
            vm.ChangeFiscalModeCommand.Execute(true);
        }

        /// <summary>
        /// Selects the order check passed as the button's CommandParameter. For group checks only,
        /// it then queues work on the main thread that focuses InputHeadNumber and selects all its
        /// text. For example, text "12" gives CursorPosition 0 and SelectionLength 2, so typing
        /// replaces the value; null text gives a length of 0.
        /// </summary>
        private void ButtonOrderCheckMap_OnReleased(object sender, EventArgs e)
        {
            var item = (OrderCheckMapModel) ((Button) sender).CommandParameter;
            ViewModel.SelectOrderCheckCommand.Execute(item);
            if (!item.IsGroupCheck) return;
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                InputHeadNumber.Focus();
                InputHeadNumber.CursorPosition = 0;
                InputHeadNumber.SelectionLength = InputHeadNumber.Text?.Length ?? 0;
            });
        }

        /// <summary>
        /// Does the same selection as the handler above but never moves focus to the head-number
        /// input, even for group checks.
        /// </summary>
        private void Button_OrderCheckLinked_OnReleased(object sender, EventArgs e)
        {
            var item = (OrderCheckMapModel) ((Button) sender).CommandParameter;
            ViewModel.SelectOrderCheckCommand.Execute(item);
        }

        private void LabelRightOrderCheckMapTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.IsPopupOpen = true;
        }

        /// <summary>
        /// Sets the caption and OrderCheckAction.Connect, then refreshes the map through
        /// RefreshMapCommand rather than asking for a code.
        /// </summary>
        private void GridReconnectButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Reconectar";
            vm.OrderCheckAction = OrderCheckAction.Connect;
            vm.RefreshMapCommand.Execute();
            vm.IsPopupOpen = false;
        }

        /// <summary>
        /// Stores OrderCheckAction.GeneratePassword before DigitCodeCommand runs, so the code
        /// prompt belongs to password generation.
        /// </summary>
        private void GridPasswordGeneratorTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Gerar senha";
            vm.OrderCheckAction = OrderCheckAction.GeneratePassword;
            vm.DigitCodeCommand.Execute();
            vm.IsPopupOpen = false;
        }

        /// <summary>
        /// Does anything only when MenuToFiscalModeIsEnable is true; otherwise the popup stays
        /// open. With the menu enabled and the cashier closed, no code is asked for, but the popup
        /// still closes.
        /// </summary>
        private void GridCloseButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            if (ViewModel.MenuToFiscalModeIsEnable)
            {
                if (vm.CheckCashierIsOpen())
                {
                    vm.DigitTitle = "Fechar";
                    vm.OrderCheckAction = OrderCheckAction.Close;
                    vm.OperationState.Status = OperationStateStatus.InquiryComanda;
                    vm.DigitCodeCommand.Execute();
                }

                vm.IsPopupOpen = false;
            }
        }

        private void GridTransferButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsPopupOpen = false;
            vm.ExecuteTransferCommand(true);
        }

        /// <summary>
        /// The consult, list, block and cancel items share one pattern. When OrderCheckIsVisible is
        /// true, the matching command runs at once with false. Otherwise DigitCodeCommand asks for
        /// the code, with the action and InquiryComanda status already stored.
        /// </summary>
        private void GridConsultButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Consultar";
            vm.OrderCheckAction = OrderCheckAction.Show;
            vm.OperationState.Status = OperationStateStatus.InquiryComanda;

            if (vm.OrderCheckIsVisible)
                vm.ConsultOrderCheckCommand.Execute(false);
            else
                vm.DigitCodeCommand.Execute();

            vm.IsPopupOpen = false;
        }

        /// <summary>
        /// Issues the account: PrintListCommand runs directly, or a code is requested, as in the
        /// consult handler.
        /// </summary>
        private void GridListButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Emitir conta";
            vm.OrderCheckAction = OrderCheckAction.PrintList;
            vm.OperationState.Status = OperationStateStatus.InquiryComanda;

            if (vm.OrderCheckIsVisible)
                vm.PrintListCommand.Execute(false);
            else
                vm.DigitCodeCommand.Execute();

            vm.IsPopupOpen = false;
        }

        /// <summary>
        /// Blocks the order check, with the same direct-or-code choice as consult.
        /// </summary>
        private void GridBloqButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Bloquear";
            vm.OrderCheckAction = OrderCheckAction.Block;
            vm.OperationState.Status = OperationStateStatus.InquiryComanda;

            if (vm.OrderCheckIsVisible)
                vm.BlockOrderCheckCommand.Execute(false);
            else
                vm.DigitCodeCommand.Execute();

            vm.IsPopupOpen = false;
        }

        /// <summary>
        /// Records only the Split action and the InquiryComanda status and closes the popup; this
        /// handler runs no command.
        /// </summary>
        private void GridPaymentButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Dividir";
            vm.OrderCheckAction = OrderCheckAction.Split;
            vm.OperationState.Status = OperationStateStatus.InquiryComanda;
            vm.IsPopupOpen = false;
        }
        
        /// <summary>
        /// Shows multiple-order selection instead of a code prompt and leaves OperationState.Status
        /// unchanged.
        /// </summary>
        private void GridPrintListMultipleButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            
            vm.IsLoading = false;
            vm.MultipleOrdersSelectIsVisible = true;
            vm.DigitTitle = "Impressão múltipla de contas";
            vm.OrderCheckAction = OrderCheckAction.PrintListMultiple;
            vm.IsPopupOpen = false;
        }
        
        /// <summary>
        /// Uses the same MenuToFiscalModeIsEnable gate as the single close, but does not call
        /// CheckCashierIsOpen.
        /// </summary>
        private void GridCloseMultipleButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;

            if (ViewModel.MenuToFiscalModeIsEnable)
            {
                vm.IsLoading = false;
                vm.DigitTitle = "Fechamento múltiplo";
                vm.OrderCheckAction = OrderCheckAction.CloseMultiple;
                vm.MultipleOrdersSelectIsVisible = true;
                vm.IsPopupOpen = false;
            }
        }
        
        /// <summary>
        /// Cancels the order check, with the same direct-or-code choice as consult.
        /// </summary>
        private void GridCancelButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.DigitTitle = "Cancelar";
            vm.OrderCheckAction = OrderCheckAction.Cancel;
            vm.OperationState.Status = OperationStateStatus.InquiryComanda;

            if (vm.OrderCheckIsVisible)
                vm.CancelOrderCheckCommand.Execute(false);
            else
                vm.DigitCodeCommand.Execute();

            vm.IsPopupOpen = false;
        }
        #endregion

        #region Table Events

        /// <summary>
        /// Runs each time an item appears: it ends any pull-to-refresh and scrolls to the last
        /// order check, keeping the newest entry visible. ItemsSource must be an
        /// ObservableCollection&lt;OrderCheckModel&gt;, or the cast throws. An empty list yields
        /// null, and the scroll is skipped.
        /// </summary>
        private void ListOrders_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            ListOrders.EndRefresh();
            var lastItem = ((ObservableCollection<OrderCheckModel>) ListOrders.ItemsSource).LastOrDefault();
            if (lastItem != null)
            {
                ListOrders.ScrollTo(lastItem, ScrollToPosition.MakeVisible, true);
            }
        }
        
       /// <summary>
       /// Closes the current order check from the table map, and only while the cashier is open.
       /// Unlike the popup close, it sets Status to TableMap. As an async void handler, its awaits
       /// let the UI keep running while the fill steps finish.
       /// </summary>
       private async void GridOrderCheckCloseButtonTapped(object sender, EventArgs e)
        {
            var viewModel = (CartViewModel) BindingContext;
            if (viewModel.CheckCashierIsOpen())
            {
                viewModel.IsPopupOpen = false;
                viewModel.IsOrderCheckPopupOpen = false;
                viewModel.OrderCheckAction = OrderCheckAction.Close;
                viewModel.OperationState.Status = OperationStateStatus.TableMap;

                // If CurrentOrderCheck or its linked-code list is null, the chain gives a null
                // int?, and null > 0 is false, so the check counts as single. Two linked codes
                // give true.
                var isMultiple = viewModel.OperationState.CurrentOrderCheck?.OrderCheckCodesLinked?.Count > 0;

                // When service charges exist, they are filled in instead of closing directly. For
                // multiple checks, the selected checks' items are loaded first so that
                // FillServiceCharges sees them.
                if (viewModel.OperationState.ServiceCharges != null && viewModel.OperationState.ServiceCharges.Any())
                {
                    if (isMultiple)
                    {
                        await viewModel.FillSelectedOrderChecksItems(isMultiple, false);
                    }
                    await viewModel.FillServiceCharges(isMultiple);
                }
                else
                {
                    // With no service charges, the close command runs at once with false.
                    viewModel.CloseOrderCheckCommand.Execute(false);
                }
            }
        }

        /// <summary>
        /// Passes false to ExecuteTransferCommand, whereas the main popup's transfer passes true.
        /// Here the command runs before both popup flags are cleared.
        /// </summary>
        private void GridOrderCheckTransferButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.ExecuteTransferCommand(false);
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        /// <summary>
        /// The order-check popup handlers run their commands with no argument, while the main popup
        /// variants pass false, and they clear both IsPopupOpen and IsOrderCheckPopupOpen.
        /// </summary>
        private void GridOrderCheckConsultButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.ConsultOrderCheckCommand.Execute();
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
            
        }

        private void GridOrderCheckListButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.PrintListCommand.Execute(); 
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        private void GridOrderCheckBloqButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.BlockOrderCheckCommand.Execute();
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        /// <summary>
        /// Only clears the loading and popup flags; no payment command is run.
        /// </summary>
        private void GridOrderCheckPaymentButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        /// <summary>
        /// Starts a table change for the current order check.
        /// </summary>
        private void GridTableButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.TableChangeCommand.Execute();
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        private void GridOrderCheckCancelButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.CancelOrderCheckCommand.Execute();
            vm.IsPopupOpen = false;
            vm.IsOrderCheckPopupOpen = false;
        }

        /// <summary>
        /// Opens the order-check popup, which uses its own flag, separate from IsPopupOpen.
        /// </summary>
        private void LabelRightOrderCheckTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.IsOrderCheckPopupOpen = true;
        }
        #endregion

        #region Payment Events

        /// <summary>
        /// Payment-popup items close the RadPopupPayment control as well as the bound flag, then
        /// run their command.
        /// </summary>
        private void GridConsumerPaymentButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupPayment.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.AddConsumerCommand.Execute();
        }

        /// <summary>
        /// After AddConsumerNameCommand runs, queues focus of ConsumerNameTxt with all its text
        /// selected, using the same null-safe length as the head-number input.
        /// </summary>
        private void GridConsumerNamePaymentButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupPayment.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.AddConsumerNameCommand.Execute();
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                ConsumerNameTxt.Focus();
                ConsumerNameTxt.CursorPosition = 0;
                ConsumerNameTxt.SelectionLength = ConsumerNameTxt.Text?.Length ?? 0;
            });
        }

        private void GridDiscountCouponButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupPayment.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.AddDiscountCommand.Execute();
        }

        private void GridObservationButtonTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            RadPopupPayment.IsOpen = false;
            vm.IsPopupOpen = false;
            vm.IsLoading = false;
            vm.AddObservationCommand.Execute();
        }

        private void LabelRightPaymentTapped(object sender, EventArgs e)
        {
            var vm = (CartViewModel) BindingContext;
            vm.IsLoading = false;
            vm.IsPopupOpen = true;
        }
        #endregion

        /// <summary>
        /// Copies the switch state into PercentageDiscount, then re-evaluates whether the confirm
        /// command can run, because the discount kind affects that check.
        /// </summary>
        private void Switch_OnToggled(object sender, ToggledEventArgs e)
        {
            var percentageSwitch = (Switch) sender;
            ViewModel.PercentageDiscount = percentageSwitch.IsToggled;
            ViewModel.CanExecuteConfirmOperationCommand();
        }

        private void PayTapped(object sender, EventArgs e)
        {
            ((CartViewModel) BindingContext).IsLoading = false;
            // The payment view opens through AnimationIn, which clears IsLoading again and runs
            // the navigation command.
            AnimationIn();
        }

        /// <summary>
        /// Runs GoToPaymentCommand, then animates GridPayment.WidthRequest from 0 up to the grid's
        /// current Width. The "SlideIn" animation ticks every 16 ms over 1000 ms with CubicIn
        /// easing, so it starts slowly and speeds up.
        /// </summary>
        private void AnimationIn()
        {
            var viewModel = (CartViewModel) BindingContext;
            viewModel.IsLoading = false;
            viewModel.GoToPaymentCommand.Execute();
            new Animation(v => GridPayment.WidthRequest = v, 0, GridPayment.Width).Commit(this,
                "SlideIn", 16, 1000, Easing.CubicIn);
        }
    }
}
