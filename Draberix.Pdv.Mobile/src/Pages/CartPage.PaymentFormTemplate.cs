using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages {

    public partial class CartPage {

        private sealed partial class PaymentFormTemplate {

            /// <summary>
            /// Searched in order for StaticResource keys before the application resources, so
            /// earlier entries win on a repeated key.
            /// </summary>
            internal object[] parentValues;
            internal CartPage root;

            internal object LoadDataTemplate() {
                var columnAmount = new ColumnDefinition();
                var columnCash = new ColumnDefinition();
                var columnPayment = new ColumnDefinition();
                var txtPaymentForm = new Label();
                var tgClickToEdit = new TapGestureRecognizer();
                var txtTotalPaymentForm = new Entry();
                var gridMain = new Grid();
                var frame = new Frame();

                // Each item view gets its own name scope, so names inside one row never clash with
                // another row's.
                NameScope.SetNameScope(frame, new NameScope());
                frame.Margin = new Thickness(2, 2, 2, 2);
                frame.Padding = new Thickness(0, 1, 0, 1);
                frame.BackgroundColor = (Color)FindStaticResource("BlueDefault");
                frame.BorderColor = Color.White;
                frame.IsTabStop = false;

                gridMain.Margin = new Thickness(5, 5, 5, 5);
                // Columns split 2 : 0.2 : 1; on a 320-wide grid that gives 200, 20 and 100.
                columnAmount.Width = new GridLength(2, GridUnitType.Star);
                gridMain.ColumnDefinitions.Add(columnAmount);
                columnCash.Width = new GridLength(0.2, GridUnitType.Star);
                gridMain.ColumnDefinitions.Add(columnCash);
                columnPayment.Width = new GridLength(1, GridUnitType.Star);
                gridMain.ColumnDefinitions.Add(columnPayment);

                txtPaymentForm.Padding = new Thickness(5, 0, 0, 0);
                txtPaymentForm.BackgroundColor = (Color)FindStaticResource("BlueDefault");
                txtPaymentForm.Style = (Style)FindStaticResource("TextBlockWhiteStyle");
                txtPaymentForm.SetBinding(Label.TextProperty, new Binding("PaymentFormName", converter: (IValueConverter)FindStaticResource("ToTitleCaseConverter")));
                // No column is set, so the name sits in column 0.
                gridMain.Children.Add(txtPaymentForm);

                Grid.SetColumn(txtTotalPaymentForm, 2);
                txtTotalPaymentForm.BackgroundColor = Color.White;
                txtTotalPaymentForm.FontFamily = "Poppins-Light.ttf#Poppins";
                txtTotalPaymentForm.FontSize = 18.0;
                txtTotalPaymentForm.HeightRequest = 46.0;
                txtTotalPaymentForm.HorizontalOptions = LayoutOptions.FillAndExpand;
                txtTotalPaymentForm.HorizontalTextAlignment = TextAlignment.Center;
                txtTotalPaymentForm.Keyboard = Keyboard.Numeric;
                txtTotalPaymentForm.ReturnType = ReturnType.Next;
                txtTotalPaymentForm.SetBinding(Entry.TextProperty, new Binding("ReportedValue", converter: (IValueConverter)FindStaticResource("CurrencyConverter")));
                txtTotalPaymentForm.TextColor = (Color)FindStaticResource("Gray350");
                txtTotalPaymentForm.VerticalTextAlignment = TextAlignment.Center;
                // root must be set before LoadDataTemplate runs, or subscribing to
                // root.CancelSaleTapped throws NullReferenceException.
                tgClickToEdit.Tapped += root.CancelSaleTapped;
                txtTotalPaymentForm.GestureRecognizers.Add(tgClickToEdit);
                gridMain.Children.Add(txtTotalPaymentForm);

                frame.Content = gridMain;
                return frame;
            }

            private object FindStaticResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        // A parent that is neither a VisualElement nor a ResourceDictionary yields
                        // null and is skipped.
                        ResourceDictionary resources = parent is VisualElement element ? element.Resources : parent as ResourceDictionary;
                        if (resources != null && resources.TryGetValue(key, out object value))
                            return value;
                    }
                }
                // Application resources are the last place searched; a key found nowhere ends in
                // XamlParseException.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                    return appValue;
                throw new XamlParseException($"StaticResource not found for key {key}", new XmlLineInfo());
            }
        }
    }
}
