/*
 * Builds the per-row template for order check items, showing each item's short product name beside
 * an editable total value.
 */
using TelerikUI = Telerik.XamarinForms.Input;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{   
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateOrderCheckItemValueTemplate()
        {
            // The factory runs once for each cell the list creates, so every row gets its own
            // label, input and grid.
            return new DataTemplate(() =>
            {
                var productName = new Label();
                productName.SetBinding(Label.TextProperty, nameof(OrderCheckItemModel.ProductShortName));

                var totalValue = new TelerikUI.RadNumericInput();
                // Two-way mode writes edits in the numeric input back to the item's TotalValue.
                totalValue.SetBinding(TelerikUI.RadNumericInput.ValueProperty, nameof(OrderCheckItemModel.TotalValue), BindingMode.TwoWay);

                var itemGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };
                // Binding to "." gives the grid the row's item as its context, which both child
                // controls inherit.
                itemGrid.SetBinding(BindableObject.BindingContextProperty, ".");
                itemGrid.Children.Add(productName, 0, 0);
                // The name fills the star column, while the input sits in the auto column sized to
                // its content.
                itemGrid.Children.Add(totalValue, 1, 0);

                return new ViewCell { View = itemGrid };
            });
        }
    }
}
