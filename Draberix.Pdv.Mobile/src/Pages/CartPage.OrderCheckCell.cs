/*
 * Builds the list row for one order check in code: a white bordered frame holding a three-column
 * grid, with the check's code and total on the left and a remove icon on the right. The row's
 * binding context is the list item, so the text spans bind to its OrderCheckCode and TotalValue.
 * The remove tap reaches the page view model's command through ListOrders and passes the item
 * along. Each call returns new controls with their own name scope.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private ViewCell CreateOrderCheckCell()
        {
            var cell = new ViewCell();

            var frame = new Frame
            {
                Padding = new Thickness(1d),
                BackgroundColor = Color.White,
                BorderColor = (Color)FindResource("Gray2"),
                HeightRequest = 55d
            };

            var itemGrid = new Grid
            {
                BackgroundColor = Color.Transparent
            };
            // The star column takes whatever width is left after the fixed 30 and 50 unit columns;
            // its 320 weight only counts against other star columns, and here it is the only one.
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320d, GridUnitType.Star) });
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30d) });
            itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50d) });

            // The name scope is attached to this cell, so "Item" resolves per row. StyleId takes
            // the same name only when none was set.
            var nameScope = new NameScope();
            NameScope.SetNameScope(cell, nameScope);
            ((INameScope)nameScope).RegisterName("Item", itemGrid);
            if (itemGrid.StyleId == null)
                itemGrid.StyleId = "Item";

            var infoGrid = new Grid
            {
                Opacity = 1d
            };
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var textGrid = new Grid();
            Grid.SetColumn(textGrid, 0);

            var infoLabel = new Label
            {
                Margin = new Thickness(5d, 0d, 0d, 0d),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindResource("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(infoLabel, 0);

            var codeSpan = new Span();
            // D4 zero-pads an integer code to four digits, so 7 shows as 0007. C formats
            // TotalValue as currency in the current culture.
            codeSpan.SetBinding(Span.TextProperty, new Binding("OrderCheckCode", stringFormat: "{0:D4}"));
            var separatorSpan = new Span { Text = "           " };
            var totalSpan = new Span();
            totalSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));

            var formattedText = new FormattedString();
            formattedText.Spans.Add(codeSpan);
            formattedText.Spans.Add(separatorSpan);
            formattedText.Spans.Add(totalSpan);
            infoLabel.FormattedText = formattedText;

            textGrid.Children.Add(infoLabel);
            infoGrid.Children.Add(textGrid);
            itemGrid.Children.Add(infoGrid);

            var removeGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center
            };
            // The icon sits in the 50-unit column at the right edge.
            Grid.SetColumn(removeGrid, 2);

            var removeTap = new TapGestureRecognizer();
            // The command is read from ListOrders' binding context because the row's own context
            // is the item. The "." binding then passes the tapped item as the parameter.
            removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFromOrderCheckSelectedCommand", source: ListOrders));
            removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            removeGrid.GestureRecognizers.Add(removeTap);

            var removeLabel = new Label
            {
                Style = (Style)FindResource("ButtonRemoveItemsStyle"),
                Text = "\uF2ED",
                FontFamily = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
            };

            removeGrid.Children.Add(removeLabel);
            itemGrid.Children.Add(removeGrid);

            frame.Content = itemGrid;
            cell.View = frame;
            return cell;
        }
    }
}
