/*
 * Builds, in code, the cell shown for each entry of a combo cart list: an ExtendedViewCell holding
 * a framed three-column grid with the product name, a formatted price and a remove target. Tapping
 * the row or the remove area runs a command read from the binding context of the element named
 * "ListComboCart", and passes the tapped item itself as the parameter. Named elements are looked
 * up first in the cell's own scope and then through parentValues. Resources are looked up through
 * parentValues and then in the application dictionary. parentValues must be set before
 * LoadDataTemplate runs, since both lookups walk that array.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Pdv.Mobile.Controls;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private sealed partial class ComboCartItemTemplate
        {
            /// <summary>
            /// Ancestor objects searched in array order for name scopes and resources; the first
            /// match wins.
            /// </summary>
            internal object[] parentValues;
            internal CartPage root;

            internal object LoadDataTemplate()
            {
                var cell = new ExtendedViewCell();
                // A fresh scope for each cell, searched first by FindReference; nothing is
                // registered in it here, so "ListComboCart" is only found through parentValues.
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(cell, nameScope);
                // A transparent selection background keeps the selected row from being tinted
                // behind the white frame.
                cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);

                var frame = new Frame();
                frame.SetValue(View.MarginProperty, new Thickness(2d));
                frame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(1d));
                frame.SetValue(VisualElement.BackgroundColorProperty, Color.White);
                frame.SetValue(Frame.CornerRadiusProperty, 5f);

                var grid = new Grid();
                // Star widths split the row 4.9 : 2.1 : 1.2, so out of 8.2 parts the name gets
                // about 60%, the price about 26% and the remove area about 15%.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.9, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) });

                var selectTap = new TapGestureRecognizer();
                // The binding source is the list element, so the path reaches that element's
                // BindingContext instead of the row's own item.
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelectItemToComboCart", source: FindReference(nameScope, "ListComboCart")));
                // Path "." passes the row's own bound item as the command parameter.
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(selectTap);

                var nameLabel = new Label();
                nameLabel.SetValue(Grid.ColumnProperty, 0);
                nameLabel.SetValue(View.MarginProperty, new Thickness(3d, 0d, 0d, 0d));
                nameLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
                nameLabel.Style = (Style)FindResource("TextBlockSmallBlackStyle");
                nameLabel.SetBinding(Label.TextProperty,
                    new Binding("ProductName", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
                grid.Children.Add(nameLabel);

                var priceLabel = new Label();
                priceLabel.SetValue(Grid.ColumnProperty, 1);
                priceLabel.Style = (Style)FindResource("TextBlockSmallBlackStyle");
                // "{0:C}" formats SellPrice as currency in the current culture.
                priceLabel.SetBinding(Label.TextProperty, new Binding("SellPrice", stringFormat: "{0:C}"));
                grid.Children.Add(priceLabel);

                var removeGrid = new Grid();
                removeGrid.SetValue(Grid.ColumnProperty, 2);
                removeGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);

                var removeTap = new TapGestureRecognizer();
                // Uses the same list-element source as selectTap, but calls the remove command
                // with the row's item.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemoveFromStepComboCartCommand", source: FindReference(nameScope, "ListComboCart")));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeGrid.GestureRecognizers.Add(removeTap);

                var removeLabel = new Label();
                removeLabel.Style = (Style)FindResource("ButtonRemoveItemsStyle");
                // This glyph code only renders correctly with the font family set on the next
                // line.
                removeLabel.SetValue(Label.TextProperty, "\uF2ED");
                removeLabel.SetValue(Label.FontFamilyProperty, "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light");
                removeGrid.Children.Add(removeLabel);

                grid.Children.Add(removeGrid);
                frame.SetValue(ContentView.ContentProperty, grid);
                cell.View = frame;
                return cell;
            }

            /// <summary>
            /// Returns the element registered under the given name in the cell's own scope, else
            /// from the first BindableObject in parentValues whose scope contains it, else null.
            /// </summary>
            private object FindReference(Xamarin.Forms.Internals.INameScope nameScope, string name)
            {
                var found = nameScope.FindByName(name);
                if (found != null)
                    return found;

                foreach (var value in parentValues)
                {
                    if (value is BindableObject bindable)
                    {
                        found = Xamarin.Forms.Internals.NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            /// <summary>
            /// Unlike FindReference, this throws KeyNotFoundException instead of returning null, so
            /// a missing style or converter key makes building the cell fail.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var value in parentValues)
                {
                    if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
                        return resource;
                }

                // The application dictionary is checked only after every ancestor, so an ancestor
                // resource with the same key takes precedence.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appResource))
                    return appResource;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
