/*
 * Builds the row template for the order-check destination list, where each item appears as a white
 * card showing its short product name and its total as currency. Dragging a card runs the
 * SelectOrderCheckItem command, found on the destination collection's binding context, with that
 * row's item as the parameter.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage: MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateOrderCheckDestinationItemTemplate()
        {
            // The factory runs once per realized row, so every row gets its own gesture recognizer
            // and views instead of sharing one instance.
            return new DataTemplate(() =>
            {
                var dragGesture = new DragGestureRecognizer
                {
                    CanDrag = true
                };
                // A row's BindingContext is its item, so the command is looked up through the
                // OrderCheckDestinationCollection view's BindingContext rather than the item.
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandProperty,
                    new Binding("BindingContext.SelectOrderCheckItem", source: OrderCheckDestinationCollection));
                // The path "." passes the whole row item, not one of its properties, to the
                // command.
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));

                var itemDestinationGrid = new Grid
                {
                    StyleId = "ItemDestinationGrid",
                    BackgroundColor = Color.Transparent,
                    IsEnabled = false
                };
                // The star widths split the space 2:1, so a 300-unit-wide row gives 200 to the
                // name and 100 to the total.
                itemDestinationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                itemDestinationGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var productNameLabel = new Label
                {
                    Margin = new Thickness(5, 10, 0, 0),
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindResource("TextBlockSmallBlackStyle")
                };
                productNameLabel.SetBinding(Label.TextProperty, new Binding("ProductShortName", BindingMode.OneWay));
                itemDestinationGrid.Children.Add(productNameLabel);

                var totalValueLabel = new Label
                {
                    Margin = new Thickness(5, 10, 0, 0),
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindResource("TextBlockSmallBlackStyle")
                };
                Grid.SetColumn(totalValueLabel, 1);
                // The "{0:C}" format follows the current culture's currency rules.
                totalValueLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
                itemDestinationGrid.Children.Add(totalValueLabel);

                var frame = new Frame
                {
                    Margin = new Thickness(2),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)FindResource("White"),
                    HeightRequest = 55,
                    Content = itemDestinationGrid
                };
                // The gesture is attached to the frame, so a drag can start anywhere on the card.
                frame.GestureRecognizers.Add(dragGesture);

                return new ViewCell { View = frame };
            });
        }

    }

}
