/*
 * Builds the template for a product note type cell: a gray-styled label in a grid inside a
 * rounded, white-bordered frame, with the text and background bound one-way to the item's
 * ProductNoteType and Color.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateProductNoteTypeTemplate()
        {
            // The factory runs for each realized item, so every cell gets its own label, grid and
            // frame.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Style = FindStyle("TextBlockGrayStyle"),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                label.SetBinding(Label.TextProperty, new Binding(nameof(ProductNoteTypeObject.ProductNoteType), BindingMode.OneWay));

                var grid = new Grid();
                grid.Children.Add(label);

                var frame = new Frame
                {
                    Padding = new Thickness(1),
                    BorderColor = Color.White,
                    CornerRadius = 5f,
                    Content = grid
                };
                frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(ProductNoteTypeObject.Color), BindingMode.OneWay));

                return frame;
            });
        }

        private Style FindStyle(string key)
        {
            // Page resources win; a null dictionary or missing key falls through to application
            // resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;

            var appResources = Xamarin.Forms.Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
                return value as Style;

            return null;
        }
    }
}
