/*
 * Decides which control on the cart page gets keyboard focus and connects the page to messages
 * from its view model. When the page appears, a chain of view-model flags is checked in order, and
 * each flag that is set can move focus. Two helpers pick the order-center or order-map input from
 * the current cashier opening's receipt sequencing type, and hide that panel when the type is not
 * one they handle. Subscriptions to three view-model messages are made when the binding context
 * changes and removed when the page disappears, so both sides must use the same keys and type
 * arguments.
 */
using System;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Pages
{
   public partial class CartPage : MvxContentPage<CartViewModel>
   {
      /// <summary>
      /// Work is posted to the main thread twice, so the inner block runs on a later pass of the
      /// main-thread queue than the outer callback.
      /// </summary>
      private void OnAppearing(object sender, EventArgs e)
      {
         Device.BeginInvokeOnMainThread(
               async () =>
               {
                  Device.BeginInvokeOnMainThread(() =>
                  {
                     // Tab indexes are recomputed from the header's visibility before any focus is
                     // moved.
                     ViewModel.LoadTabIndex(HeaderTabLayout.IsVisible);
                     // These checks are not exclusive. Each flag that is set calls Focus, so when
                     // several are true the last matching control in this sequence is the one left
                     // focused.
                     if (ViewModel.IsDefaultScreenCartView)
                     {
                        (prdSearchEntry.Content as Button).Focus();
                     }
                     if (ViewModel.IsOperatorSellEnabled)
                     {
                        userEntry.Focus();
                     }
                     if (ViewModel.IsDefaultScreenOrderCheckDigit)
                     {
                        orderCheckDigitButton.Focus();
                     }
                     if (ViewModel.IsOrderMapEnabled)
                     {
                        FocusElementOrderMap();
                     }
                     if (ViewModel.IsDefaultScreenOrderCenter)
                     {
                        OrderCenterCbx.Focus();
                     }
                     if (ViewModel.IsOrderCenterEnabled)
                     {
                        FocusElementOrderCenter();
                     }
                     if (ViewModel.IsDefaultScreenCloseOrderCheck)
                     {
                        prdSearchCheckDigit.Focus();
                     }
                     if (ViewModel.IsOrderMapEnabled)
                     {
                        FocusElementOrderMap();
                     }
                     if (ViewModel.ApplyDiscount)
                     {
                        // Sets the picker to the discount type held by the view model, so the
                        // shown choice matches it.
                        DiscountTypePkr.SelectedItem = ViewModel.DiscountTypeText;
                     }
                     // The toggle is reset to its off state and its unchecked icon each time the
                     // page appears.
                     ViewModel.ToggleButtonStateCommand.Execute(false);
                     ViewModel.ToggleButtonIcon = "ic_plus_unchecked.png";

                     if (ViewModel.PaymentTypValue > 0)
                        cbxPaymentTypValue.Focus();

                     if (ViewModel.ConfirmOperationEnabled)
                        ViewModel.ConfirmOperationCommand.Execute();

                     // After adding or removing an item, focus returns to product search while the
                     // quantity panel is shown, using the button if the search host holds one and
                     // the text entry otherwise. When the panel is hidden, focus goes to the
                     // check-digit field instead.
                     if(ViewModel.AddRemoveItemCart)
                     {
                        if (quantityContentPage.IsVisible) // Não é combo ou é combo e o combo nao tem subITENS
                        {
                           if (prdSearchEntry.Content is Button)
                              (prdSearchEntry.Content as Button).Focus();
                           else
                              queryEntry.Focus();
                        }
                        else
                           prdSearchCheckDigit.Focus();
                     }
                     // The flag is cleared every time, so the return-to-search focus happens once
                     // per add or remove and not on later appearances.
                     ViewModel.AddRemoveItemCart = false;
                  });
               });
      }

      /// <summary>
      /// Maps the receipt sequencing type to the first order-center input: 1 gives the
      /// requested-date picker, 2 to 4 the price spinner, and 5 to 7 the check-code picker. Any
      /// other value, such as 0 or 8, hides the panel by setting both visibility and opacity. The
      /// method does nothing while order center is disabled.
      /// </summary>
      private void FocusElementOrderCenter()
      {
         if (ViewModel.IsOrderCenterEnabled)
         {
            if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 1)
            { //SEQUENCIAMENTO
               RequestedDateCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 2)
            { //SENHA PONTO VENDA
               OrderPriceSpinner.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 3)
            { //SENHA TURNO
               OrderPriceSpinner.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 4)
            { //CONTROLE MESA
               OrderPriceSpinner.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 5)
            { //SEM SEQUENCIAMENTO
               OrderCheckCodeCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 6)
            { //REGISTRO DIGITADO
               OrderCheckCodeCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 7)
            { //ALFANUMÉRICO
               OrderCheckCodeCbx.Focus();
            }
            else
            {
               orderCenterContentPage.IsVisible = false;
               orderCenterContentPage.Opacity = 0;
            }
         }

      }

      /// <summary>
      /// Types 1 to 3 focus OrderCheckCbx and type 4 focuses OrderCheckCheckBox. Types 5 to 7,
      /// which the order-center helper accepts, fall to the else branch here and hide the order-map
      /// panel.
      /// </summary>
      private void FocusElementOrderMap()
      {
         if (ViewModel.IsOrderMapEnabled)
         {
            if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 1)
            { //sequenciamento
               OrderCheckCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 2)
            { //senha ponto venda
               OrderCheckCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 3)
            { //senha turno
               OrderCheckCbx.Focus();
            }
            else if (ViewModel.CurrentCashierOpening.ReceiptSequencingTypeID == 4)
            { //controle mesa
               OrderCheckCheckBox.Focus();
            }
            else
            {
               orderMapContentPage.IsVisible = false;
               orderMapContentPage.Opacity = 0;
            }
         }
      }

      protected async override void OnDisappearing()
      {
         // Each call must match the sender type, payload type and key of its Subscribe in
         // OnBindingContextChanged. If any of these differ, that handler stays registered and
         // keeps reacting while the page is off screen.
         MessagingCenter.Unsubscribe<CartViewModel, CustomObservableCollection<ProductNoteTypeObject>>(this, "ProductNoteTypeObserver");
         MessagingCenter.Unsubscribe<CartViewModel, string>(this, "BackToRelearchProduct");
         MessagingCenter.Unsubscribe<CartViewModel, string>(this, "SaveTypedValueCompleted");

         base.OnDisappearing();
      }

      private void OnFocused(object sender, FocusEventArgs e)
      {
         // Recomputes tab indexes whenever a control that uses this handler gains focus.
         ViewModel.LoadTabIndex(HeaderTabLayout.IsVisible);
      }

      private void ObservationSetFocus()
      {
         // Focus is posted to the main thread because the caller can be a message handler.
         Device.BeginInvokeOnMainThread(() =>
         {
            ItemObservationEditor.Focus();
         });
      }

      protected async override void OnBindingContextChanged()
      {
         base.OnBindingContextChanged();
         // The payload is the note type list. Selection, observation text and grid visibility are
         // read from the view model, and the editor is focused only when the grid ends up visible.
         MessagingCenter.Subscribe<CartViewModel, CustomObservableCollection<ProductNoteTypeObject>>(this, "ProductNoteTypeObserver", (sender, args) =>
         {
            itemWithObservationType.ItemsSource = args;
            itemWithObservationType.SelectedItem = ViewModel.ProductNoteTypeObjectSelected;
            ItemObservationEditor.Text = ViewModel.ItemObservation;
            ProductNoteGrid.IsVisible = ViewModel.ProductNoteGridIsVisible;

            if (ProductNoteGrid.IsVisible)
            {
               ObservationSetFocus();
            }
         });

         // The string payload is ignored. The message only asks for focus back on product search,
         // choosing the button or the text entry as OnAppearing does.
         MessagingCenter.Subscribe<CartViewModel, string>(this, "BackToRelearchProduct", (sender, args) =>
         {
            Device.BeginInvokeOnMainThread(() =>
            {
               if (prdSearchEntry.Content is Button)
               {
                  (prdSearchEntry.Content as Button).Focus();
               }
               else
               {
                  queryEntry.Focus();
               }
            });
         });

         // The payload is also ignored here. Once a typed value is saved, the pending operation is
         // confirmed if confirmation is enabled, just as at the end of OnAppearing.
         MessagingCenter.Subscribe<CartViewModel, string>(this, "SaveTypedValueCompleted", (sender, args) =>
         {
            Device.BeginInvokeOnMainThread(() =>
            {
               if (ViewModel.ConfirmOperationEnabled)
                  ViewModel.ConfirmOperationCommand.Execute();
            });
         });
      }
   }
}
