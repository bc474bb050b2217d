/*
 * Builds the data template for payment-value items, each shown as a rounded blue frame holding the
 * item's own text, and a tap on that text calls ChangePaymentTypedValueTapped with the tapped
 * item.
 */
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvvmCross.Forms.Views.MvxContentPage<CartViewModel>
    {
        private DataTemplate CreatePaymentTypedValueTemplate()
        {
            // The factory lambda runs once per displayed item, so every item gets its own frame,
            // label and gesture recognizer.
            return new DataTemplate(() =>
            {
                var frame = new Frame
                {
                    Margin = new Thickness(10d, 0d, 10d, 0d),
                    Padding = new Thickness(1d),
                    BackgroundColor = (Color)FindStaticResource("BlueDefault"),
                    CornerRadius = 5f,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };

                var stack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };

                var label = new Label
                {
                    BackgroundColor = Color.Transparent,
                    HeightRequest = 40d,
                    Style = (Style)FindStaticResource("TextBlockSmallWhiteStyle")
                };
                // Binding to "." uses the item itself as the text, through its string conversion.
                label.SetBinding(Label.TextProperty, new Binding("."));

                var tapGesture = new TapGestureRecognizer();
                // The handler reads the tapped item from the tap event's parameter, which comes
                // from this CommandParameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGesture.Tapped += ChangePaymentTypedValueTapped;
                // Only the label takes taps, so touches on the frame's padding outside the label
                // do not raise the handler.
                label.GestureRecognizers.Add(tapGesture);

                stack.Children.Add(label);
                frame.Content = stack;
                return frame;
            });
        }
    }
}
