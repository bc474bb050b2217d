/*
 * Builds the item template for the remote printer list on the cart page, where each row is a grid
 * holding one centred, single-line label with the printer's name. The row background comes from a
 * converter, and while the row is in the Selected visual state a resource colour replaces it.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;
using Xamarin.Essentials;
using Telerik.XamarinForms.Primitives;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateRemotePrinterItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Binding to "." hands the converter the whole item, with
                // CollectionRemotePrintList as the converter parameter.
                grid.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding(".", BindingMode.Default,
                        (IValueConverter)FindResource("IndexToColorConverterGrid"),
                        CollectionRemotePrintList));

                // The group must be named CommonStates and its states Normal and Selected for the
                // list to switch rows between them.
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(new VisualState { Name = "Normal" });
                var selectedState = new VisualState { Name = "Selected" };
                selectedState.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = FindResource("Blue200")
                });
                commonStates.States.Add(selectedState);
                VisualStateManager.GetVisualStateGroups(grid).Add(commonStates);

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    MaxLines = 1,
                    Style = (Style)FindResource("TextBlockBlackStyle")
                };
                // A one-way binding, so the label shows the Name of each PrinterModel item and
                // never writes back to it.
                nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(PrinterModel.Name), BindingMode.OneWay));
                grid.Children.Add(nameLabel);

                return grid;
            });
        }
    }
}
