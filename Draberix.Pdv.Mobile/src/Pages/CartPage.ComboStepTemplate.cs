/*
 * Builds the data template for one combo step row in the cart and shows simple message dialogs.
 * Each row is a horizontal layout with the step's name and a fixed trailing glyph, and tapping it
 * sends that step to the page view model's command.
 */
using System.Threading.Tasks;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public async Task ShowSnackBar(string text)
        {
            // A null title leaves only the text and a single Ok button, and the await ends when
            // the user dismisses the dialog.
            await DisplayAlert(null, text, "Ok");
        }

        private DataTemplate CreateComboStepTemplate()
        {
            // The factory runs for each item the template creates, so every row gets its own
            // layout, recognizer and labels.
            return new DataTemplate(() =>
            {
                var stepLayout = new StackLayout
                {
                    Margin = new Thickness(0, 3, 0, 0),
                    Orientation = StackOrientation.Horizontal
                };

                var tap = new TapGestureRecognizer();
                // The row's binding context is the step item, so the command is reached through
                // MainGrid's binding context instead.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToComboStepCommand", source: MainGrid));
                // The path "." passes the whole step item as the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                stepLayout.GestureRecognizers.Add(tap);

                var nameLabel = new Label
                {
                    Margin = new Thickness(0, 0, 4, 0),
                    FontFamily = "Poppins-Light.ttf#Poppins",
                    FontSize = 16,
                    TextColor = (Color)FindResource("BlueDefault"),
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The shown text is the item's Name after the resource converter.
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
                stepLayout.Children.Add(nameLabel);

                var arrowLabel = new Label
                {
                    Margin = new Thickness(0, 0, 0, 2),
                    FontSize = 19,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = "\uF105",
                    TextColor = (Color)FindResource("Gray800"),
                    VerticalTextAlignment = TextAlignment.Center,
                    FontFamily = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
                };
                // The glyph has no binding and is the same for every row.
                stepLayout.Children.Add(arrowLabel);

                return stepLayout;
            });
        }
    }
}
