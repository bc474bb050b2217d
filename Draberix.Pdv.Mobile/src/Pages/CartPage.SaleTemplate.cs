/*
 * Builds the item template for a sales list: each sale renders as a white, rounded frame holding a
 * three-column grid of labels bound to the sale's index, emission date and total. Every label
 * takes its text color from the item's CanceledItemColor. A visual state group on the frame
 * switches its background to the Blue200 resource while the item is Selected.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using Draberix.Solus.Pdv.Application.ViewModels;
    using MvvmCross.Forms.Views;
    using Xamarin.Forms;

    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateSaleTemplate()
        {
            // The factory delegate runs once per displayed item, so every row gets its own view
            // tree.
            return new DataTemplate(CreateSaleView);
        }

        private View CreateSaleView()
        {
            // Normal has no setters, so leaving Selected drops the highlight and restores the
            // frame's own background.
            var normalState = new VisualState { Name = "Normal" };
            var selectedState = new VisualState { Name = "Selected" };
            selectedState.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = FindResource("Blue200")
            });

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(normalState);
            commonStates.States.Add(selectedState);

            var grid = new Grid();
            // Star widths share the space 2:4:3; a 90-unit row gives columns of 20, 40 and 30.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });

            grid.Children.Add(CreateSaleLabel(0, "SaleIndex", null));
            grid.Children.Add(CreateSaleLabel(1, "EmissionDate", "{0:dd/MM/yyy HH:mm}"));

            var totalLabel = CreateSaleLabel(2, "TotalValue", "{0:C}");
            totalLabel.HorizontalTextAlignment = TextAlignment.Start;
            grid.Children.Add(totalLabel);

            var frame = new Frame
            {
                Padding = new Thickness(1),
                BackgroundColor = Color.White,
                CornerRadius = 5
            };
            // The states go on the frame because it is the template's root view.
            VisualStateManager.GetVisualStateGroups(frame).Add(commonStates);
            frame.Content = grid;

            return frame;
        }

        private Label CreateSaleLabel(int column, string path, string stringFormat)
        {
            var label = new Label();
            Grid.SetColumn(label, column);
            // The as cast leaves Style null if the resource is not a Style.
            label.Style = FindResource("CashierTextStyle") as Style;
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
            // The color binding is OneWay, so it updates whenever CanceledItemColor changes.
            label.SetBinding(Label.TextColorProperty, new Binding("CanceledItemColor", BindingMode.OneWay));
            return label;
        }
    }
}
