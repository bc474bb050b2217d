/*
 * Builds, in code, the view for one marketing classification item on the cart page: a horizontal
 * row with an icon label and a title-cased name label, where tapping the row runs a command taken
 * from a named page element. Named elements and resources are looked up by walking parentValues,
 * so that array must be filled before LoadDataTemplate runs. Resources not found there fall back
 * to the application dictionary. The name binding and the tap parameter use typed getter
 * delegates.
 */
using Draberix.Pdv.Mobile.Controls;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using MvvmCross.Forms.Views;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using MvvmCross.Forms.Presenters.Attributes;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private sealed partial class MarketingClassificationTemplate
        {
            internal object LoadDataTemplate()
            {
                var itemLayout = new StackLayout
                {
                    Margin = new Thickness(0, 3, 0, 0),
                    Orientation = StackOrientation.Horizontal
                };
                // Gives each generated row its own name scope, so names registered inside one item
                // stay separate from the page's scope.
                NameScope.SetNameScope(itemLayout, new NameScope());

                var tapGesture = new TapGestureRecognizer();
                // The command is read from the BindingContext of the element named MainGrid, which
                // is the page's view model, not the tapped item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToMarketingClassificationCommand", source: FindReference("MainGrid")));
                // The parameter is the item itself, so the command receives the
                // MarketingClassificationModel that was tapped.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new TypedBinding<MarketingClassificationModel, MarketingClassificationModel>(SelectItem, null, null));
                itemLayout.GestureRecognizers.Add(tapGesture);

                var arrowLabel = new Label
                {
                    Style = (Style)FindResource("TextBlockSmallIconStyle"),
                    Text = "\uF105",
                    TextColor = (Color)FindResource("Gray300"),
                    FontFamily = new OnPlatform<string>
                    {
                        Default = @"Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
                    }
                };
                itemLayout.Children.Add(arrowLabel);

                var nameLabel = new Label
                {
                    Margin = new Thickness(0, 0, 4, 0),
                    Style = (Style)FindResource("ButtonMarketingClassificationStyle")
                };
                // FindResource throws KeyNotFoundException when a key is missing, so any absent
                // style, colour or converter stops the row from being built.
                var nameConverter = (IValueConverter)FindResource("ToTitleCaseConverter");
                // The handler entry watches the item's Name property, so the label refreshes when
                // the name changes.
                nameLabel.SetBinding(Label.TextProperty, new TypedBinding<MarketingClassificationModel, string>(
                    GetName,
                    SetName,
                    new[] { new Tuple<Func<MarketingClassificationModel, object>, string>(GetNameSource, "Name") })
                {
                    Converter = nameConverter
                });
                itemLayout.Children.Add(nameLabel);

                return itemLayout;
            }

            private object FindReference(string name)
            {
                // Parents are checked in array order and the first non-null match wins. Entries
                // that are not Elements are skipped.
                foreach (var parent in parentValues)
                {
                    if (parent is Element element)
                    {
                        var found = element.FindByName<object>(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                // Application-level resources are used only after no parent dictionary has the
                // key.
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private static ValueTuple<MarketingClassificationModel, bool> SelectItem(MarketingClassificationModel item)
            {
                // The true flag tells the binding that a value is available, even when the item is
                // null.
                return new ValueTuple<MarketingClassificationModel, bool>(item, true);
            }

            private static ValueTuple<string, bool> GetName(MarketingClassificationModel item)
            {
                if (item != null)
                    return new ValueTuple<string, bool>(item.Name, true);
                // A null item yields (null, false), which tells the binding that no value is
                // available.
                return default(ValueTuple<string, bool>);
            }

            private static void SetName(MarketingClassificationModel item, string value)
            {
                // Writes back only when an item is present; a null item ignores the value.
                if (item != null)
                    item.Name = value;
            }

            private static object GetNameSource(MarketingClassificationModel item)
            {
                return item;
            }
        }

        private sealed partial class MarketingClassificationTemplate
        {
            /// <summary>
            /// Searched front to back by FindReference and FindResource.
            /// </summary>
            internal object[] parentValues;
            internal CartPage root;
        }
    }
}
