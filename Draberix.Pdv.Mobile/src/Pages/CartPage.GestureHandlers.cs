/*
 * Code-behind handlers for the cart page turn taps and drag-and-drop drops into changes on the
 * bound CartViewModel and runs of its commands. Most handlers first set view-model flags, such as
 * turning off loading, closing the menu or showing an edit panel, and then execute a command. Edit
 * handlers queue a main-thread callback that focuses an entry and selects all of its text. Drop
 * handlers set the shared DestinationAdded flag before starting a transfer. That flag tells the
 * view model which side the drop landed on. The transfer acts on the item or order check the view
 * model already holds as selected.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using System;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {

        /// <summary>
        /// Executes GoBackCommand before the animation starts, then shrinks GridPayment's
        /// WidthRequest from its current Width to zero. The animation lasts 1000 ms at 16 ms per
        /// frame with CubicOut easing, so a 400-wide panel closes fast at first and slows near
        /// zero.
        /// </summary>
        private void AnimationOut()
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.IsLoading = false;
            viewmodel.GoBackCommand.Execute();
            var animation = new Animation(v => GridPayment.WidthRequest = v, GridPayment.Width, 0);
            animation.Commit(this, "SlideOut", 16, 1000, Easing.CubicOut);
        }

        private void PaymentBackTapped(object sender, EventArgs e)
        {
            AnimationOut();
        }

        private void ChangePaymentValueTapped(object sender, EventArgs e)
        {
            // The flags are set only when a view model is bound, but the focus callback below is
            // queued either way.
            if (ViewModel != null)
            {
                ViewModel.ConfirmOperationEnabled = false;
                ViewModel.PaymentEditIsVisible = true;
                ViewModel.ConfirmOperationEnabled = false;                
            }

            // Queued rather than run inline, so the focus happens after this handler returns.
            // Cursor 0 plus a selection of the full text length selects everything: for "12,50"
            // that is 5 characters, so the first keystroke replaces the old value.
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                PaymentTextBox.Focus();                
                PaymentTextBox.CursorPosition = 0;
                PaymentTextBox.SelectionLength = PaymentTextBox.Text.Length;
                
            });
        }

        private void ChangePaymentFormValueTapped(object sender, EventArgs e)
        {

            if (ViewModel != null)
            {
                ViewModel.PaymentEditIsVisible = true;
            }

            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                ChoosePaymentTextBox.Focus();                
                ChoosePaymentTextBox.CursorPosition = 0;
                ChoosePaymentTextBox.SelectionLength = ChoosePaymentTextBox.Text.Length;                
            });

        }

        /// <summary>
        /// The whole cancel sequence runs on the main thread. Loading and the menu are turned off
        /// before the confirmation alert command executes.
        /// </summary>
        private void CancelSaleTapped(object sender, EventArgs e)
        {
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                var viewmodel = (CartViewModel)DataContext;
                viewmodel.IsLoading = false;
                viewmodel.MenuIsOpen = false;
                viewmodel.ConfirmCancelSaleAlert.Execute();
            });

        }

        private void ConfirmPaymentTapped(object sender, EventArgs e)
        {
            // TreatmentValuesCommand is executed before ConfirmTotalPaymentForm, so the
            // confirmation runs after the values command.
            ViewModel.TreatmentValuesCommand.Execute();
            ViewModel.ConfirmTotalPaymentForm.Execute();
        }

        private void ChangePaymentTermTapped(object sender, EventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.PaymentTermEditIsVisible = true;
            }

            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                ChoosePaymentTermTextBox.Focus();
                ChoosePaymentTermTextBox.CursorPosition = 0;
                ChoosePaymentTermTextBox.SelectionLength = ChoosePaymentTermTextBox.Text.Length;                
            });            
        }

        private void AddHeadToOrderCheckTapped(object sender, EventArgs e)
        {
            // The command is skipped when no view model is bound. The selection length falls back
            // to 0 when the entry has no text.
            ViewModel?.AddHeadToOrderCheckCommand.Execute();

            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                InputHeadNumber.Focus();
                InputHeadNumber.CursorPosition = 0;
                InputHeadNumber.SelectionLength = InputHeadNumber.Text?.Length ?? 0;
            });
        }

        /// <summary>
        /// Setting DestinationAdded to false marks the drop as landing on the source list. Combo
        /// items only raise an alert and are not transferred.
        /// </summary>
        private void SourceItemsDrop(object sender, DropEventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.DestinationAdded = false;

            if (viewmodel.ItemTransferSelected != null)
            {
                if (viewmodel.ItemTransferSelected.IsCombo)
                {
                    viewmodel.ShowAlertTransferCombo();
                    return;
                }
                viewmodel.ExecuteUpdateOrderCheckItemsTransfer(viewmodel.ItemTransferSelected);
            }
        }

        /// <summary>
        /// This mirrors SourceItemsDrop except that DestinationAdded is true, so the same transfer
        /// call is told the item landed on the destination list.
        /// </summary>
        private void DestinationItemsDrop(object sender, DropEventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.DestinationAdded = true;

            if (viewmodel.ItemTransferSelected != null)
            {
                if (viewmodel.ItemTransferSelected.IsCombo)
                {
                    viewmodel.ShowAlertTransferCombo();
                    return;
                }
                viewmodel.ExecuteUpdateOrderCheckItemsTransfer(viewmodel.ItemTransferSelected);
            }
        }

        /// <summary>
        /// Order checks have no combo check, and the selected check is passed as the command
        /// parameter. The handler does nothing if no check is selected.
        /// </summary>
        private void SourceOrderCheckDrop(object sender, DropEventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.DestinationAdded = false;

            if (viewmodel.OrderCheckSelected != null)
            {
                viewmodel.UpdateOrderCheckTransfer.Execute(viewmodel.OrderCheckSelected);
            }
        }

        private void DestinationOrderCheckDrop(object sender, DropEventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.DestinationAdded = true;

            if (viewmodel.OrderCheckSelected != null)
            {
                viewmodel.UpdateOrderCheckTransfer.Execute(viewmodel.OrderCheckSelected);
            }
        }

        /// <summary>
        /// The popup is closed before the contingency reprocessing command executes.
        /// </summary>
        private void GridPendingNfCeSalesButtonTapped(object sender, EventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.IsLoading = false;
            viewmodel.MenuIsOpen = false;
            viewmodel.ReprocessNfFCeContingencySalesCommand.Execute();
        }

        void ChangePaymentTypedValueTapped(object sender, EventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            // Expects the tap gesture's parameter to be a string. That string is passed as-is to
            // the view model's typed-value handler.
            var valor = (string)((TappedEventArgs)e).Parameter;
            viewmodel.ExecuteChangePaymentTypedValueCommand(valor);
        }

        /// <summary>
        /// Unlike the other menu handlers, this one also closes the popup before the reprint
        /// command executes.
        /// </summary>
        private void GridReprintSalesButtonTapped(object sender, EventArgs e)
        {
            var viewmodel = (CartViewModel)DataContext;
            viewmodel.IsPopupOpen = false;
            viewmodel.IsLoading = false;
            viewmodel.MenuIsOpen = false;
            viewmodel.ReprintSalesCommand.Execute();
        }

        /// <summary>
        /// Follows the same steps as ChangePaymentValueTapped, but the selection lands on the
        /// change-suggestions entry instead of the payment entry.
        /// </summary>
        private void ChangeMoneyChangeTapped(object sender, EventArgs e)
        {

            if (ViewModel != null)
            {
                ViewModel.ConfirmOperationEnabled = false;
                ViewModel.PaymentEditIsVisible = true;
                ViewModel.ConfirmOperationEnabled = false;
            }

            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                PaymentMoneyChangeSugestionsTextBox.Focus();
                PaymentMoneyChangeSugestionsTextBox.CursorPosition = 0;
                PaymentMoneyChangeSugestionsTextBox.SelectionLength = PaymentMoneyChangeSugestionsTextBox.Text.Length;

            });

        }
    }
}
