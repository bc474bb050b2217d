/*
 * Builds, in code, the view for one row of the cart items list. FindResource looks up styles and
 * converters, first in the page's resources and then in the application's. CreateCartItemView uses
 * it for every label style and for the converters of the row background and the product name. The
 * row is a three-column, three-row grid whose labels bind to properties of the binding context the
 * row receives.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Page-level entries win over application-level ones with the same key. The cast to T
        /// throws InvalidCastException when the stored object is of another type, and a key absent
        /// from both dictionaries reaches the application indexer unguarded.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;

            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }

        // Row of the cart items list, bound to a CartModel.
        private View CreateCartItemView()
        {
            var grid = new Grid();
            // Path "." hands the converter the row's whole binding context rather than one
            // property. The element named CollectionCartItemsOrdercheckMap in the page's name
            // scope is passed as the converter parameter.
            grid.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding(".",
                    converter: FindResource<IValueConverter>("IndexToColorConverterGrid"),
                    converterParameter: FindByName("CollectionCartItemsOrdercheckMap")));

            // Star widths split the width in the ratio 3 : 0.7 : 1.4, a total of 5.1, so at 510
            // units wide the columns get 300, 70 and 140.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.4, GridUnitType.Star) });
            // RowDefinition defaults to star height, so the three rows share the grid's height
            // equally.
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            grid.RowDefinitions.Add(new RowDefinition());

            var productLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetColumn(productLabel, 0);
            // StatusColor tints only the product, quantity and total labels; time, seller and
            // observation keep their style's text color.
            productLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColor", BindingMode.OneWay));
            var productText = new FormattedString();
            var itemIdSpan = new Span();
            itemIdSpan.SetBinding(Span.TextProperty, new Binding("ItemId", BindingMode.OneWay));
            productText.Spans.Add(itemIdSpan);
            // ItemId 12, for example, reads as "12-" followed by the name as converted by the
            // ToTitleCaseConverter resource.
            productText.Spans.Add(new Span { Text = "-" });
            var productNameSpan = new Span();
            productNameSpan.SetBinding(Span.TextProperty,
                new Binding("ProductName", converter: FindResource<IValueConverter>("ToTitleCaseConverter")));
            productText.Spans.Add(productNameSpan);
            productLabel.FormattedText = productText;
            grid.Children.Add(productLabel);

            var quantityLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation,
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(quantityLabel, 1);
            Grid.SetColumn(quantityLabel, 0);
            quantityLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColor", BindingMode.OneWay));
            var quantityText = new FormattedString();
            var quantitySpan = new Span();
            // Quantity 2 and SellValue 4.5 render as "2.00 X  " followed by 4.5 in currency
            // format; separators and symbol follow the culture in effect.
            quantitySpan.SetBinding(Span.TextProperty, new Binding("Quantity", stringFormat: "{0:N2}"));
            quantityText.Spans.Add(quantitySpan);
            quantityText.Spans.Add(new Span { Text = " X  " });
            var sellValueSpan = new Span();
            sellValueSpan.SetBinding(Span.TextProperty, new Binding("SellValue", stringFormat: "{0:C}"));
            quantityText.Spans.Add(sellValueSpan);
            quantityLabel.FormattedText = quantityText;
            grid.Children.Add(quantityLabel);

            var timeLabel = new Label
            {
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(timeLabel, 0);
            Grid.SetRowSpan(timeLabel, 2);
            Grid.SetColumn(timeLabel, 1);
            // HH:mm:ss uses a 24-hour clock, so 2:05:09 PM shows as 14:05:09.
            timeLabel.SetBinding(Label.TextProperty, new Binding("OrderCheckItemTime", stringFormat: "{0:HH:mm:ss}"));
            grid.Children.Add(timeLabel);

            var sellerLabel = new Label
            {
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(sellerLabel, 1);
            Grid.SetColumn(sellerLabel, 1);
            Grid.SetColumnSpan(sellerLabel, 2);
            sellerLabel.SetBinding(Label.TextProperty, new Binding("SellerLogin"));
            grid.Children.Add(sellerLabel);

            var totalLabel = new Label
            {
                Margin = new Thickness(0, 0, 20, 0),
                HorizontalTextAlignment = TextAlignment.End,
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(totalLabel, 0);
            Grid.SetRowSpan(totalLabel, 2);
            Grid.SetColumn(totalLabel, 2);
            // TotalValue comes as its own property; nothing here multiplies quantity by sell
            // value.
            totalLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
            totalLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColor", BindingMode.OneWay));
            grid.Children.Add(totalLabel);

            var observationLabel = new Label
            {
                Margin = new Thickness(0, 0, 20, 0),
                Style = FindResource<Style>("TextBlockSmallBlackStyle")
            };
            Grid.SetRow(observationLabel, 2);
            Grid.SetColumn(observationLabel, 0);
            // Row 2 holds only this label, spread over all three columns so the observation gets
            // the full width.
            Grid.SetColumnSpan(observationLabel, 3);
            observationLabel.SetBinding(Label.TextProperty, new Binding("CompletedObservation", BindingMode.TwoWay));
            grid.Children.Add(observationLabel);

            return grid;
        }
    }
}
