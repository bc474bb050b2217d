/*
 * Builds the row template for the order check list. Each row is a rounded white frame holding a
 * three-column grid. The first column shows the order check code and its total in one label. The
 * third column holds a remove glyph. Tapping the glyph runs a command from the list's view model
 * and passes the row's item to it.
 */
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        // Row template of the order check list
        private ViewCell CreateOrderCheckCellRounded()
        {
            var frame = new Frame
            {
                Padding = new Thickness(1),
                BackgroundColor = Color.White,
                BorderColor = (Color)FindResource("Gray2"),
                CornerRadius = 5f,
                HeightRequest = 55
            };

            var item = new Grid
            {
                StyleId = "Item",
                BackgroundColor = Color.Transparent
            };
            // The star column takes whatever width the fixed 30 and 50 columns leave. Nothing is
            // placed in column 1, so it only acts as a 30-unit gap before the remove area.
            item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320, GridUnitType.Star) });
            item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
            item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });

            var infoGrid = new Grid
            {
                Opacity = 1
            };
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            infoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var textGrid = new Grid();
            Grid.SetColumn(textGrid, 0);

            var infoLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindResource("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(infoLabel, 0);

            var formattedText = new FormattedString();
            var codeSpan = new Span();
            // D4 pads the code to four digits, so 7 is shown as "0007" and 12345 stays "12345".
            codeSpan.SetBinding(Span.TextProperty, new Binding("OrderCheckCode", stringFormat: "{0:D4}"));
            formattedText.Spans.Add(codeSpan);
            // A literal run of spaces separates the code from the total because both sit in one
            // label rather than in separate columns.
            formattedText.Spans.Add(new Span { Text = "           " });
            var totalSpan = new Span();
            // C formats the total as currency in the current culture.
            totalSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
            formattedText.Spans.Add(totalSpan);
            infoLabel.FormattedText = formattedText;

            textGrid.Children.Add(infoLabel);
            infoGrid.Children.Add(textGrid);
            item.Children.Add(infoGrid);

            var removeGrid = new Grid
            {
                BackgroundColor = Color.White
            };
            Grid.SetColumn(removeGrid, 2);

            var removeTap = new TapGestureRecognizer();
            // The row's binding context is the item itself, so the command is taken from the
            // BindingContext of ListOrders. ListOrders must already be assigned when this template
            // is created.
            removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFromOrderCheckSelectedCommand", source: ListOrders));
            // The "." path passes the row's own item as the command parameter.
            removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            removeGrid.GestureRecognizers.Add(removeTap);

            var removeLabel = new Label
            {
                Style = (Style)FindResource("ButtonRemoveItemsStyle"),
                Text = "\uF2ED",
                FontFamily = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
            };
            removeGrid.Children.Add(removeLabel);
            item.Children.Add(removeGrid);

            frame.Content = item;

            // Each call returns a new cell with new views, so rows share no view instances.
            return new ViewCell { View = frame };
        }
    }
}
