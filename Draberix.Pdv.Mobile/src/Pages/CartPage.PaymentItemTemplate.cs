/*
 * Builds the row template for the cart's payment list, where each row is a three-column grid with
 * a payment's name, its formatted value and a remove button, wrapped in a rounded frame. The name
 * and value bind to the row's own item. The button takes its command from the list's binding
 * context and gets the row's item as its parameter.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Each time the template makes a row, the factory creates a new set of views, so no two
        /// rows share a control.
        /// </summary>
        private DataTemplate CreatePaymentItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Start,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)FindResource("TextBlockBlackStyle")
                };
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));

                var valueLabel = new Label
                {
                    Style = (Style)FindResource("TextBlockSmallBlackStyle")
                };
                Grid.SetColumn(valueLabel, 1);
                // The N format uses the current culture with two decimals, so a value of 1234.5
                // shows as "R$ 1,234.50" under en-US.
                valueLabel.SetBinding(Label.TextProperty, new Binding("Value", stringFormat: "R$ {0:N}"));

                var removeButton = new Button
                {
                    BackgroundColor = Color.Transparent,
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
                    HorizontalOptions = LayoutOptions.Start,
                    Text = "\uF2ED",
                    TextColor = (Color)FindResource("BlueDefault"),
                    VerticalOptions = LayoutOptions.Center,
                    FontFamily = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
                };
                Grid.SetColumn(removeButton, 2);
                // A row's binding context is its payment item, so the command is read from
                // ListPayments' BindingContext and not from the row.
                removeButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.RemovePaymentCommand", source: ListPayments));
                // The "." path passes the whole payment item to the command as its parameter.
                removeButton.SetBinding(Button.CommandParameterProperty, new Binding("."));

                var item = new Grid
                {
                    StyleId = "Item",
                    BackgroundColor = Color.Transparent,
                    ColumnSpacing = 0,
                    HeightRequest = 36
                };
                // Star widths of 6, 3 and 1.5 split the row into about 57%, 29% and 14% of its
                // width.
                item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6, GridUnitType.Star) });
                item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
                item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
                item.Children.Add(nameLabel);
                item.Children.Add(valueLabel);
                item.Children.Add(removeButton);

                // A padding of 1 leaves a thin edge of the frame's white background around the
                // transparent grid.
                return new Frame
                {
                    Padding = new Thickness(1),
                    BackgroundColor = (Color)FindResource("White"),
                    CornerRadius = 5f,
                    Content = item
                };
            });
        }
    }
}
