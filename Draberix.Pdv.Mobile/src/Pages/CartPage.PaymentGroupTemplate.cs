/*
 * Builds the view shown for each payment group on the cart page: a rounded blue frame holding a
 * label with the group's name in title case. Tapping it runs AddPaymentCommand from the
 * PaymentGroupList element's binding context with the tapped group as parameter, and also moves
 * focus to PaymentTextBox. Colors, styles and the converter come from LookupStaticResource, which
 * checks page resources before application resources.
 */
namespace Draberix.Pdv.Mobile.Pages {
    using Draberix.Solus.Pdv.Application.ViewModels;
    using MvvmCross.Forms.Views;
    using Xamarin.Forms;

    public partial class CartPage : MvxContentPage<CartViewModel> {

        private object LoadPaymentGroupDataTemplate() {
            var frame = new Frame {
                Padding = new Thickness(1.0),
                BackgroundColor = (Color)LookupStaticResource("BlueDefault"),
                CornerRadius = 5.0f,
                HeightRequest = 50.0
            };

            var stackLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The command comes from PaymentGroupList's BindingContext because each template
            // instance is bound to one payment group, not to the page's view model.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.AddPaymentCommand", source: this.FindByName<object>("PaymentGroupList")));
            // Path "." passes the whole group object as the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapGestureRecognizer.Tapped += TapGestureRecognizer_Payment_OnTapped;
            stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

            var label = new Label {
                Margin = new Thickness(2.0),
                Style = (Style)LookupStaticResource("TextBlockSmallWhiteStyle")
            };
            label.SetBinding(Label.TextProperty,
                new Binding("Name", converter: (IValueConverter)LookupStaticResource("ToTitleCaseConverter")));
            stackLayout.Children.Add(label);

            frame.Content = stackLayout;
            return frame;
        }

        /// <summary>
        /// A payment group was tapped: its value is typed next.
        /// </summary>
        private void TapGestureRecognizer_Payment_OnTapped(object sender, System.EventArgs e) {
            // Focus is posted to the main thread, so it runs after this handler returns.
            Dispatcher.BeginInvokeOnMainThread(() => PaymentTextBox.Focus());
        }

        private object LookupStaticResource(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Null when neither dictionary holds the key.
            return null;
        }
    }
}
