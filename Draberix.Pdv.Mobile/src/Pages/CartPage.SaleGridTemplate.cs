/*
 * Builds the row template for a list of sales. Each row is a three-column grid that shows a sale's
 * index, emission date and total, and turns its background to the Blue200 resource when it is in
 * the Selected visual state.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateSaleGridTemplate()
        {
            // The factory runs once for each row the list creates, so no two rows share a grid,
            // label or binding.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Star widths split the width 2:4:3, so a 90-unit-wide row gives columns of 20, 40
                // and 30.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });

                // The group and state names are matched as plain strings, so renaming them stops
                // the selection highlight.
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(new VisualState { Name = "Normal" });
                var selectedState = new VisualState { Name = "Selected" };
                selectedState.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = FindResource("Blue200")
                });
                commonStates.States.Add(selectedState);
                VisualStateManager.GetVisualStateGroups(grid).Add(commonStates);

                // The casts unbox the looked-up resources, so a key that is missing or of another
                // type throws while the row is built.
                var indexLabel = new Label
                {
                    Style = (Style)FindResource("CashierTextStyle"),
                    TextColor = (Color)FindResource("Gray350")
                };
                Grid.SetColumn(indexLabel, 0);
                // Bindings carry no source, so they resolve against each row's own item.
                indexLabel.SetBinding(Label.TextProperty, new Binding(nameof(SaleModel.SaleIndex)));
                grid.Children.Add(indexLabel);

                var dateLabel = new Label
                {
                    Style = (Style)FindResource("CashierTextStyle"),
                    TextColor = (Color)FindResource("Gray350")
                };
                Grid.SetColumn(dateLabel, 1);
                dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(SaleModel.EmissionDate), stringFormat: "{0:dd/MM/yyy HH:mm}"));
                grid.Children.Add(dateLabel);

                var totalLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindResource("CashierTextStyle"),
                    TextColor = (Color)FindResource("Gray350")
                };
                Grid.SetColumn(totalLabel, 2);
                // The "C" format writes the total as currency in the current culture.
                totalLabel.SetBinding(Label.TextProperty, new Binding(nameof(SaleModel.TotalValue), stringFormat: "{0:C}"));
                grid.Children.Add(totalLabel);

                return grid;
            });
        }
    }
}
