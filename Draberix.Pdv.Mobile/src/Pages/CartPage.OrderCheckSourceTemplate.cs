/*
 * Builds the visual tree for one order check item in code: a headless stack wrapping a bordered
 * frame, which holds a two-row grid showing the check code and its total. Each binding reads the
 * item's binding context, except the drag command, which reads the binding context of the element
 * named OrderCheckDestinationCollection. That element comes from FindReference, and the styles and
 * colors come from FindResource. Both helpers search parentValues in array order, so whatever is
 * assigned there before LoadDataTemplate runs decides what is found.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using MvvmCross.Forms.Views;
    using Draberix.Solus.Pdv.Application.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private sealed partial class OrderCheckSourceTemplate
        {
            internal object[] parentValues;
            internal CartPage root;

            internal object LoadDataTemplate()
            {
                var stack = new StackLayout();
                // Each call makes its own name scope, so every item can register the same grid
                // name without clashing with other items.
                var nameScope = new NameScope();
                NameScope.SetNameScope(stack, nameScope);
                CompressedLayout.SetIsHeadless(stack, true);

                var frame = new Frame
                {
                    Margin = new Thickness(5d),
                    Padding = new Thickness(1d),
                    BackgroundColor = (Color)FindResource("Gray400")
                };
                frame.SetBinding(Frame.BorderColorProperty, new Binding("BorderColor", BindingMode.OneWay));
                frame.CornerRadius = 5f;

                var dragRecognizer = new DragGestureRecognizer { CanDrag = true };
                dragRecognizer.SetBinding(
                    DragGestureRecognizer.DragStartingCommandProperty,
                    new Binding("BindingContext.SelectOrderCheck", source: FindReference("OrderCheckDestinationCollection")));
                // The "." path passes the item itself as the command parameter, so the command
                // knows which check is being dragged.
                dragRecognizer.SetBinding(DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(dragRecognizer);

                var grid = new Grid { BackgroundColor = Color.Transparent };
                ((INameScope)nameScope).RegisterName("OrderChecksDestinationList", grid);
                // The registered name is copied into StyleId only when no StyleId has been set
                // yet.
                if (grid.StyleId == null)
                    grid.StyleId = "OrderChecksDestinationList";
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition());

                var codeLabel = new Label();
                Grid.SetRow(codeLabel, 0);
                codeLabel.Style = (Style)FindResource("TextBlockSmallWhiteStyle");
                // D4 pads an integer code to four digits, so 42 shows as "0042".
                codeLabel.SetBinding(Label.TextProperty, new Binding("OrderCheckCode", stringFormat: "{0:D4}"));
                grid.Children.Add(codeLabel);

                var totalLabel = new Label();
                Grid.SetRow(totalLabel, 1);
                totalLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("TotalValueVisible", BindingMode.OneWay));
                totalLabel.Style = (Style)FindResource("TextBlockSmallWhiteStyle");
                // C formats the total as currency using the current culture.
                totalLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
                totalLabel.SetBinding(Label.TextColorProperty, new Binding("StatusColor", BindingMode.OneWay));
                grid.Children.Add(totalLabel);

                frame.Content = grid;
                stack.Children.Add(frame);
                return stack;
            }

            private object FindResource(string key)
            {
                // The first visual element whose own resources contain the key wins, and a null
                // array is treated as empty.
                foreach (var value in parentValues ?? new object[0])
                {
                    if (value is VisualElement provider
                        && provider.Resources != null
                        && provider.Resources.TryGetValue(key, out var resource))
                        return resource;
                }

                object applicationResource = null;
                // If no element has the key, application resources are tried, and the method
                // returns null when neither has it.
                Application.Current?.Resources?.TryGetValue(key, out applicationResource);
                return applicationResource;
            }

            private object FindReference(string name)
            {
                foreach (var value in parentValues ?? new object[0])
                {
                    // Values that are not bindable, or that have no name scope, are skipped, and
                    // the method returns null if no scope has the name.
                    var scope = value is BindableObject bindable ? NameScope.GetNameScope(bindable) : null;
                    var found = scope?.FindByName(name);
                    if (found != null)
                        return found;
                }

                return null;
            }
        }
    }
}
