/*
 * Builds the item template for product notes in the cart page: each item is a white rounded frame
 * whose border color follows the item, holding a two-row grid with the note name above the note
 * type. Styles and the title-case converter are looked up by key through FindTemplateResource,
 * page first, then application.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateProductNoteTemplateNameof()
        {
            // The factory runs each time the template creates content, so every item gets its own
            // labels, grids and frame.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    Style = (Style)FindTemplateResource("TextBlockSmallGrayStyle"),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // If "ToTitleCaseConverter" resolves nowhere, the converter is null and the raw
                // name is shown.
                nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(ProductNote.ProductNoteName),
                    converter: (IValueConverter)FindTemplateResource("ToTitleCaseConverter")));

                var nameGrid = new Grid
                {
                    Padding = new Thickness(2)
                };
                Grid.SetRow(nameGrid, 0);
                nameGrid.Children.Add(nameLabel);

                var typeLabel = new Label
                {
                    Style = (Style)FindTemplateResource("TextBlockSmallGrayStyle")
                };
                typeLabel.SetBinding(Label.TextProperty, new Binding(nameof(ProductNote.ProductNoteType), BindingMode.OneWay));

                var typeGrid = new Grid();
                Grid.SetRow(typeGrid, 1);
                typeGrid.Children.Add(typeLabel);

                var contentGrid = new Grid();
                // Star heights split the space 7:4; for example, 110 units gives the name row 70
                // and the type row 40.
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(7, GridUnitType.Star) });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4, GridUnitType.Star) });
                contentGrid.Children.Add(nameGrid);
                contentGrid.Children.Add(typeGrid);

                var frame = new Frame
                {
                    Margin = new Thickness(2),
                    Padding = new Thickness(1),
                    BackgroundColor = Color.White,
                    CornerRadius = 5f,
                    Content = contentGrid
                };
                // OneWay means the frame only reads the item's BorderColor and never writes back.
                frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(ProductNote.BorderColor), BindingMode.OneWay));

                return frame;
            });
        }

        private object FindTemplateResource(string key)
        {
            // The page dictionary is checked first, so a page-level key overrides an
            // application-level key of the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // Callers cast this result directly, so a missing key yields a null style or converter
            // rather than an exception.
            return null;
        }
    }
}
