/*
 * Modal page that edits a service charge's percentage. The numeric entry is bound two-way to
 * Value, so the view model changes as the user types, and Confirmar only closes the modal; the
 * typed value stays whether or not it is pressed.
 */
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    /// <summary>
    /// Changes the percentage of a service charge of the order.
    /// </summary>
    public class AlterarTaxaServicoPage : ContentPage
    {
        public AlterarTaxaServicoPage(TaxaServicoOrderViewModel taxaServico)
        {
            BindingContext = taxaServico;
            var value = new Entry { Keyboard = Keyboard.Numeric, Placeholder = "Taxa de serviço (%)" };
            value.SetBinding(Entry.TextProperty, new Binding(nameof(TaxaServicoOrderViewModel.Value), BindingMode.TwoWay));
            var confirm = new Button { Text = "Confirmar" };
            confirm.Clicked += async (sender, e) => await Navigation.PopModalAsync();
            Content = new StackLayout { Children = { new Label { Text = "Taxa de serviço" }, value, confirm } };
        }
    }
}
