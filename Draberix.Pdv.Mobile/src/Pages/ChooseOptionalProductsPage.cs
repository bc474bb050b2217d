/*
 * Modal page listing one combo step's products by name and price. Everything binds to a
 * BindingContext set by whoever opens the page: the title to Step.Name and the list to Items. A
 * tap hands the product to the view model's Choose, then closes the page; Voltar closes it without
 * choosing.
 */
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    /// <summary>
    /// The products of one combo step (its BindingContext is an OptionalProductListViewModel): the
    /// product tapped goes to the combo and the page closes.
    /// </summary>
    public class ChooseOptionalProductsPage : ContentPage
    {
        public ChooseOptionalProductsPage()
        {
            var title = new Label();
            title.SetBinding(Label.TextProperty, "Step.Name");
            var products = new ListView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var name = new Label();
                    name.SetBinding(Label.TextProperty, nameof(CartItemModel.ProductName));
                    var price = new Label();
                    // {0:C} shows the price in the binding's currency format, so the culture
                    // decides the symbol and separators.
                    price.SetBinding(Label.TextProperty, new Binding(nameof(CartItemModel.SellPrice), stringFormat: "{0:C}"));
                    return new ViewCell { View = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { name, price } } };
                })
            };
            products.SetBinding(ListView.ItemsSourceProperty, nameof(OptionalProductListViewModel.Items));
            // The cast requires the BindingContext to be an OptionalProductListViewModel, and the
            // choice is recorded before the modal is popped.
            products.ItemTapped += async (sender, e) =>
            {
                ((OptionalProductListViewModel)BindingContext).Choose((CartItemModel)e.Item);
                await Navigation.PopModalAsync();
            };
            var back = new Button { Text = "Voltar" };
            back.Clicked += async (sender, e) => await Navigation.PopModalAsync();
            Content = new StackLayout { Children = { title, products, back } };
        }
    }
}
