/*
 * Builds, in code, one drag-source cell for a list of order checks: a headless StackLayout holding
 * a Frame that holds a two-row Grid with a code label and a total label. Dragging the frame runs
 * the SelectOrderCheck command from the binding context of the element named
 * OrderCheckDestinationCollection, passing the cell's own item. FindResource and FindByName search
 * the template's new elements first, innermost first, then the enclosing objects in parentValues.
 * A missing key or name throws KeyNotFoundException rather than returning null.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using System.Collections.Generic;
    using System.Linq;
    using Draberix.Solus.Pdv.Application.ViewModels;
    using MvvmCross.Forms.Views;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private sealed partial class OrderCheckDestinationTemplate
        {
            /// <summary>
            /// Enclosing objects, searched by both lookups only after the ancestors passed in, so a
            /// resource or name on a template element wins over one further out.
            /// </summary>
            internal object[] parentValues;
            internal CartPage root;

            internal object LoadDataTemplate()
            {
                var dragGesture = new DragGestureRecognizer();
                var grid = new Grid();
                var codeLabel = new Label();
                var totalLabel = new Label();
                var frame = new Frame();
                var stackLayout = new StackLayout();

                var nameScope = new NameScope();
                // The new scope is attached to the root StackLayout, so the Grid's registered name
                // resolves within this cell.
                NameScope.SetNameScope(stackLayout, nameScope);
                ((INameScope)nameScope).RegisterName("OrderChecksDestinationList", grid);
                // A StyleId that was already set is kept; only an empty one takes the registered
                // name.
                if (grid.StyleId == null)
                    grid.StyleId = "OrderChecksDestinationList";

                // A headless layout is not rendered as a native view of its own, which saves a
                // level in the visual tree.
                stackLayout.SetValue(CompressedLayout.IsHeadlessProperty, true);

                frame.Margin = new Thickness(5d);
                frame.Padding = new Thickness(1d);
                frame.BackgroundColor = (Color)FindResource("Gray400", frame, stackLayout);
                frame.SetBinding(Frame.BorderColorProperty, new Binding("BorderColor", BindingMode.OneWay));
                frame.CornerRadius = 5f;

                dragGesture.CanDrag = true;
                // The collection is not part of this cell, so the search normally reaches past the
                // cell's own scope into parentValues.
                var destinationCollection = FindByName("OrderCheckDestinationCollection", dragGesture, frame, stackLayout);
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandProperty, new Binding("BindingContext.SelectOrderCheck", source: destinationCollection));
                // The path "." binds the parameter to the whole item, so the command learns which
                // check is being dragged.
                dragGesture.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(dragGesture);

                grid.BackgroundColor = Color.Transparent;
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                Grid.SetRow(codeLabel, 0);
                codeLabel.Style = (Style)FindResource("TextBlockSmallWhiteStyle", codeLabel, grid, frame, stackLayout);
                // D4 pads an integer code with zeros to four digits, so 42 shows as 0042.
                codeLabel.SetBinding(Label.TextProperty, new Binding("OrderCheckCode", stringFormat: "{0:D4}"));
                grid.Children.Add(codeLabel);

                Grid.SetRow(totalLabel, 1);
                totalLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TotalValueVisible", BindingMode.OneWay));
                totalLabel.Style = (Style)FindResource("TextBlockSmallWhiteStyle", totalLabel, grid, frame, stackLayout);
                // The C format writes the total as currency in the current culture.
                totalLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
                totalLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColor", BindingMode.OneWay));
                grid.Children.Add(totalLabel);

                frame.Content = grid;
                stackLayout.Children.Add(frame);
                return stackLayout;
            }

            private object FindResource(string key, params object[] ancestors)
            {
                // The ancestors run from innermost outward, such as codeLabel, grid, frame,
                // stackLayout, and the first dictionary holding the key wins.
                foreach (var ancestor in ancestors.Concat(parentValues))
                {
                    // Only visual elements hold resources; any other ancestor is skipped.
                    if (ancestor is VisualElement provider && provider.Resources != null
                        && provider.Resources.TryGetValue(key, out var value))
                        return value;
                }

                // Application resources are consulted only when no element along the chain has the
                // key.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                    return applicationValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private object FindByName(string name, params object[] ancestors)
            {
                foreach (var ancestor in ancestors.Concat(parentValues))
                {
                    if (ancestor is BindableObject bindable)
                    {
                        // An element without a name scope yields null here and is passed over.
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }

                throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
            }
        }
    }
}
