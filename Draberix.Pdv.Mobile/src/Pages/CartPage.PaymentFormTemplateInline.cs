/*
 * Builds the item template for payment forms: each item is a rounded frame around a small label
 * that shows the item's Name in title case, with style, colour and converter looked up by resource
 * key.
 */
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreatePaymentFormTemplateInline()
        {
            // The factory runs once for each item, so every item gets its own label and frame.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(2),
                    Style = (Style)FindResource("TextBlockSmallWhiteStyle")
                };
                // The path is resolved against each item's binding context, so items need a Name
                // property such as PaymentFormModel's.
                label.SetBinding(Label.TextProperty, new Binding(nameof(PaymentFormModel.Name), converter: (IValueConverter)FindResource("ToTitleCaseConverter")));

                return new Frame
                {
                    Padding = new Thickness(1),
                    BackgroundColor = (Color)FindResource("BlueDefault"),
                    CornerRadius = 5f,
                    HeightRequest = 50d,
                    Content = label
                };
            });
        }
    }
}
