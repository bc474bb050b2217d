/*
 * Handlers for the cart page's list, payment legend, search box and pickers. Taps open modal
 * editors for combo steps or the service fee. Legend taps remove a payment method unless that
 * would leave nothing to pay. Search typing is debounced through the shared ticks field. The
 * picker callbacks round-trip combo steps through (step, true) tuples keyed by step name.
 */
using System;
using Draberix.Pdv.Mobile.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Taps do nothing unless AllowingPicking is set; only combo steps and service-fee rows
        /// open a page, and the modal push is not awaited.
        /// </summary>
        private void listViewCartItems_ItemTapped(object sender, TapEventArgs e)
        {
            if (ViewModel.AllowingPicking)
            {
                e.Handled = false;
                if (e.Data is ProductComboStep comboGroup)
                {
                    var page = new ChooseOptionalProductsPage
                    {
                        BindingContext = new OptionalProductListViewModel(comboGroup, ViewModel)
                    };
                    Navigation.PushModalAsync(page);
                }
                else if (e.Data is TaxaServicoOrderViewModel taxaServico)
                {
                    var page = new AlterarTaxaServicoPage(taxaServico);
                    Navigation.PushModalAsync(page);
                }
            }
        }

        async void OnSelectionChanged(object sender, Telerik.XamarinForms.DataControls.LegendSelectionChangedEventArgs e)
        {
            // The tapped point and its method are captured before the delay, so the main-thread
            // work acts on this event's point.
            var formaPagamento = e.SelectedDataPoint.Settings<FormaPagamentoSellViewModel>();
            var dataPoint = e.SelectedDataPoint;

            // The half-second wait runs before the work is marshalled to the main thread, where
            // the bound views are changed and the order is recalculated.
            await Task.Delay(500);
            Dispatcher.BeginInvokeOnMainThread(() =>
            {
                if (formaPagamento is FormaPagamentoGiftCardSellViewModel giftCardSellViewModel)
                {
                    // A gift card's remaining balance is reduced by its total before the
                    // recalculation.
                    giftCardSellViewModel.ValorRestante -= giftCardSellViewModel.Total;
                }
                ((Models.ViewModels.CartViewModel)ResumoOrder.BindingContext).OrderCalculation();
                // When nothing remains to pay, the removal is undone: the point is reselected and
                // the amount is added back to the matching method by Id, so a fully paid order
                // keeps its split. Only a method no longer in the list has an amount to add back.
                if (ViewModel.RestantePagamento <= 0)
                {
                    dataPoint.IsSelected = true;
                    foreach (FormaPagamentoSellViewModel forma in ViewModel.FormasPagamento)
                    {
                        if (forma.Id == formaPagamento.Id && !ViewModel.FormasPagamento.Contains(formaPagamento))
                        {
                            forma.Valor += formaPagamento.Valor;
                            if (forma is FormaPagamentoGiftCardSellViewModel giftCardForma)
                            {
                                giftCardForma.ValorRestante += formaPagamento.Valor;
                            }
                        }
                    }
                    ((Models.ViewModels.CartViewModel)ResumoOrder.BindingContext).OrderCalculation();
                    return;
                }
                // With an amount still owed after recalculation, the method is removed from the
                // list.
                ViewModel.FormasPagamento.Remove(formaPagamento);

            });
        }

        /// <summary>
        /// Shared with the text handler: each keystroke stamps its own ticks, and only the call
        /// whose stamp is still current after the wait searches. For example, if "a" and then "ab"
        /// are typed 100 ms apart, the first call finds a newer stamp and skips, so only "ab" is
        /// searched.
        /// </summary>
        long ticks = DateTime.Now.Ticks;
        private async void ProdutosSearchableList_SelectionChanged(object sender, Telerik.XamarinForms.DataControls.ListView.SelectionChangedEventArgs e)
        {
            if(ProdutosSearchableList.SelectedItem != null)
            {
                if (ViewModel != null)
                    await ViewModel.ProdutoSelect(ProdutosSearchableList.SelectedItem as ProductOrderViewModel);
                // Clearing the selection lets the same product be picked again; the change this
                // raises is ignored by the null check.
                ProdutosSearchableList.SelectedItem = null;
            }
        }

        public void PickerDataSource_GetSelectionValuePath(object sender, Telerik.XamarinForms.DataControls.Primitives.GetSelectionValuePathEventArgs e)
        {
            ProductComboStep comboStep = e.CurrentItem as ProductComboStep;
            var valuePath = new ValueTuple<ProductComboStep, bool>(comboStep, true);
            // Steps sharing a name overwrite each other's entry.
            e.SelectionValuePaths[comboStep.Name] = valuePath;
        }

        public void PickerDataSource_OnSelectionValuePathChanged(object sender, EventArgs e)
        {
            // The arguments must be an EditValueChangedEventArgs whose value is the (step, bool)
            // tuple built above, or the casts throw.
            var edit = (Telerik.XamarinForms.DataControls.ItemEdit.EditValueChangedEventArgs)e;
            ProductComboStep combo = (ProductComboStep)edit.Item;
            (ProductComboStep step, bool isSelecionado) = ((ProductComboStep, bool))edit.Value;
            // Only the chosen step's name is copied onto the edited item; the bool is not used.
            combo.Name = step.Name;
        }

        public void PickerDataSource_GetSelectedValue(object sender, Telerik.XamarinForms.DataControls.Primitives.GetSelectedValueEventArgs e)
        {
            // Items that are not combo steps yield a null selected value.
            e.SelectedValue = e.CurrentItem as ProductComboStep;
        }

        private async void ProdutosSearchableList_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            long current = DateTime.Now.Ticks;
            ticks = current;
            await Task.Delay(350);
            if (ticks == current && ViewModel != null)
            {
                // When the event carries no new text, the list's current text is searched.
                string query = e.NewTextValue ?? ProdutosSearchableList.Text;
                ViewModel.PesquisarMesa(query);
            }
        }

        private void EntregaDateTimePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Any date earlier than the current moment is replaced with the current date and time.
            if (e!= null && e.NewDate < DateTime.Now)
            {
                EntregaDateTimePicker.Date = DateTime.Now;
            }
        }

        private void Picker_SelectionChanging(object sender, Telerik.XamarinForms.DataControls.Primitives.SelectionChangingEventArgs e)
        {
            // The picker change is cancelled whenever the view model does not allow combos to be
            // changed.
            e.Cancel = !ViewModel.PodeAlterarCombos;
        }
    }
}
