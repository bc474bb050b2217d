/*
 * Builds a data template in which each item shows its ProductNoteType in a label, styled from the
 * TextBlockGrayStyle resource, inside a rounded, white-bordered frame whose background follows the
 * item's Color.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private DataTemplate CreateProductNoteTypeTemplateInline()
        {
            // The factory runs once per realized item, so every item gets its own label, grid and
            // frame.
            return new DataTemplate(() =>
            {
                var label = new Label();
                object labelStyle;
                // Page resources are checked first, then application resources. If neither has the
                // key, labelStyle stays null and the label keeps its default style.
                if (!Resources.TryGetValue("TextBlockGrayStyle", out labelStyle) && Application.Current != null)
                {
                    Application.Current.Resources.TryGetValue("TextBlockGrayStyle", out labelStyle);
                }
                label.Style = labelStyle as Style;
                label.SetBinding(Label.TextProperty, new Binding("ProductNoteType", BindingMode.OneWay));
                label.VerticalOptions = LayoutOptions.FillAndExpand;

                var grid = new Grid();
                grid.Children.Add(label);

                var frame = new Frame
                {
                    Padding = new Thickness(1.0),
                    BorderColor = Color.White,
                    CornerRadius = 5f,
                };
                // Both bindings resolve against the item's BindingContext.
                frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color", BindingMode.OneWay));
                frame.Content = grid;
                return frame;
            });
        }
    }
}
