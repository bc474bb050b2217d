/*
 * Builds a data template that renders a product note as a white rounded frame holding a two-row
 * grid, with the title-cased note name above its type and the frame's border color bound to the
 * note. Styles and converters are looked up by key, first in the page's own resources and then in
 * the application's.
 */
using Draberix.Pdv.Mobile.Converters;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateProductNoteTemplate()
        {
            // The factory runs once per realized item, so each cell gets its own controls, all
            // bound against that item's ProductNote.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    Style = (Style)FindPageResource("TextBlockSmallGrayStyle"),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(ProductNote.ProductNoteName))
                {
                    Converter = (IValueConverter)FindPageResource("ToTitleCaseConverter")
                });

                var nameGrid = new Grid
                {
                    Padding = new Thickness(2)
                };
                Grid.SetRow(nameGrid, 0);
                nameGrid.Children.Add(nameLabel);

                var typeLabel = new Label
                {
                    Style = (Style)FindPageResource("TextBlockSmallGrayStyle")
                };
                typeLabel.SetBinding(Label.TextProperty, new Binding(nameof(ProductNote.ProductNoteType), BindingMode.OneWay));

                var typeGrid = new Grid();
                Grid.SetRow(typeGrid, 1);
                typeGrid.Children.Add(typeLabel);

                var contentGrid = new Grid();
                // Star heights split the height 7:4, so a 110-unit grid gives about 70 to the name
                // row and 40 to the type row.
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
                frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(ProductNote.BorderColor), BindingMode.OneWay));

                return frame;
            });
        }

        private object FindPageResource(string key)
        {
            // Checking the page first lets a page-level entry override an application-level one
            // with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var application = Xamarin.Forms.Application.Current;
            if (application?.Resources != null && application.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // The callers cast this directly, so a missing key leaves a null style or converter.
            return null;
        }
    }
}
