/*
 * Builds, on each call, a fresh view tree for one linked order check on the cart page: a
 * fixed-height frame holding a grid whose labels bind by property name to OrderCheckMapModel
 * members. A transparent button is laid over those labels and forwards its release to the owning
 * page. The bindings carry no source of their own, so they resolve against whatever binding
 * context the returned root receives. The root field must be set before LoadDataTemplate runs.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private sealed partial class LinkedOrderCheckTemplate
        {
            internal object[] parentValues;
            /// <summary>
            /// Page whose Released handler is attached to every generated button; if it is null
            /// when LoadDataTemplate runs, the handler subscription throws.
            /// </summary>
            internal CartPage root;

            internal object LoadDataTemplate()
            {
                var templateRoot = new StackLayout();
                // Marking the stack headless lets Xamarin.Forms drop it from the native hierarchy,
                // so it must not carry a background or gestures of its own.
                CompressedLayout.SetIsHeadless(templateRoot, true);

                // Six rows are declared but only rows 0 to 4 receive children, one label per row.
                var itemsGrid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition(),
                        new RowDefinition(),
                        new RowDefinition(),
                        new RowDefinition(),
                        new RowDefinition(),
                        new RowDefinition(),
                    }
                };

                // Código da comanda.
                var orderCheckCodeLabel = new Label
                {
                    Style = (Style)Xamarin.Forms.Application.Current.Resources["TextBlockSmallWhiteStyle"],
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Grid.SetRow(orderCheckCodeLabel, 0);
                // When the bound code is an integer, D4 pads it with zeros to four digits, so a
                // code of 7 shows as 0007.
                orderCheckCodeLabel.SetBinding(Label.TextProperty, nameof(OrderCheckMapModel.OrderCheckCode), stringFormat: "{0:D4}");
                itemsGrid.Children.Add(orderCheckCodeLabel);

                // Descrição da comanda.
                var descriptionLabel = new Label
                {
                    FontSize = 13,
                    Style = (Style)Xamarin.Forms.Application.Current.Resources["TextBlockSmallWhiteStyle"],
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Grid.SetRow(descriptionLabel, 1);
                descriptionLabel.SetBinding(Label.TextProperty, nameof(OrderCheckMapModel.Description), stringFormat: "{0:D4}");
                itemsGrid.Children.Add(descriptionLabel);

                // Valor da comanda.
                var totalValueLabel = new Label
                {
                    Style = (Style)Xamarin.Forms.Application.Current.Resources["TextBlockSmallWhiteStyle"],
                };
                Grid.SetRow(totalValueLabel, 2);
                // Visibility and colour are one-way, so the label only reflects model state and
                // never writes back; a hidden label still occupies its grid row.
                totalValueLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(OrderCheckMapModel.TotalValueVisible), BindingMode.OneWay);
                // C formats the value as currency in the current culture.
                totalValueLabel.SetBinding(Label.TextProperty, nameof(OrderCheckMapModel.TotalValue), stringFormat: "{0:C}");
                totalValueLabel.SetBinding(Label.TextColorProperty, nameof(OrderCheckMapModel.StatusColor), BindingMode.OneWay);
                itemsGrid.Children.Add(totalValueLabel);

                // Estado da comanda.
                var timeOfStayLabel = new Label
                {
                    Style = (Style)Xamarin.Forms.Application.Current.Resources["TextBlockSmallWhiteStyle"],
                    FontFamily = new OnPlatform<string> { Default = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light" },
                };
                Grid.SetRow(timeOfStayLabel, 3);
                timeOfStayLabel.SetBinding(Label.TextColorProperty, nameof(OrderCheckMapModel.StatusColor), BindingMode.OneWay);
                var timeOfStaySpan = new Span { FontFamily = "Poppins-Light.ttf#Poppins" };
                timeOfStaySpan.SetBinding(Span.TextProperty, nameof(OrderCheckMapModel.TimeOfStay), BindingMode.OneWay);
                // The first span holds a glyph in the label's icon font, followed by a space; the
                // bound span overrides the font so the time text renders in Poppins.
                timeOfStayLabel.FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = "\uf017 " },
                        timeOfStaySpan,
                    }
                };
                itemsGrid.Children.Add(timeOfStayLabel);

                // Estado da comanda.
                var lastOrderItemTimeLabel = new Label
                {
                    Style = (Style)Xamarin.Forms.Application.Current.Resources["TextBlockSmallWhiteStyle"],
                    FontFamily = new OnPlatform<string> { Default = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light" },
                };
                Grid.SetRow(lastOrderItemTimeLabel, 4);
                // Unlike the time-of-stay row, this row can be hidden independently through
                // TimeIdleVisible.
                lastOrderItemTimeLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(OrderCheckMapModel.TimeIdleVisible), BindingMode.OneWay);
                lastOrderItemTimeLabel.SetBinding(Label.TextColorProperty, nameof(OrderCheckMapModel.StatusColor), BindingMode.OneWay);
                var lastOrderItemTimeSpan = new Span { FontFamily = "Poppins-Light.ttf#Poppins" };
                lastOrderItemTimeSpan.SetBinding(Span.TextProperty, nameof(OrderCheckMapModel.LastOrderItemTime), BindingMode.OneWay);
                lastOrderItemTimeLabel.FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = "\uf845 " },
                        lastOrderItemTimeSpan,
                    }
                };
                itemsGrid.Children.Add(lastOrderItemTimeLabel);

                // Botão que cobre a comanda.
                var orderCheckButton = new Button
                {
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Grid.SetRow(orderCheckButton, 0);
                // Spanning rows 0 to 4 covers all five labels, and because it is added after them
                // it is drawn on top.
                Grid.SetRowSpan(orderCheckButton, 5);
                // The path "." passes the whole bound item, so the page handler can tell which
                // order check was released.
                orderCheckButton.SetBinding(Button.CommandParameterProperty, ".");
                orderCheckButton.Released += root.Button_OrderCheckLinked_OnReleased;
                itemsGrid.Children.Add(orderCheckButton);

                // The negative margin pulls this grid 2 units outward on every side, past the
                // frame's 1-unit padding.
                var orderCheckItemGrid = new Grid
                {
                    StyleId = "GridButton_OrderCheckLinked_Item",
                    Margin = new Thickness(-2),
                    BackgroundColor = Color.Transparent,
                };
                orderCheckItemGrid.Children.Add(itemsGrid);

                // Registering the inner grid in a name scope on the template root lets lookups by
                // the name GridButton_OrderCheckLinked_Item find it inside this generated tree;
                // the same string is also used as its StyleId.
                var nameScope = new NameScope();
                NameScope.SetNameScope(templateRoot, nameScope);
                ((INameScope)nameScope).RegisterName("GridButton_OrderCheckLinked_Item", orderCheckItemGrid);

                // The 1-unit padding over the Gray400 background forms a thin edge around the
                // content, and the fixed 120 height keeps every generated cell the same size.
                var frame = new Frame
                {
                    Margin = new Thickness(3),
                    Padding = new Thickness(1),
                    BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["Gray400"],
                    CornerRadius = 5,
                    HeightRequest = 120,
                    Content = orderCheckItemGrid,
                };
                // The border colour follows the model, as do the label colours bound to
                // StatusColor, so a change of state restyles the cell without rebuilding it.
                frame.SetBinding(Frame.BorderColorProperty, nameof(OrderCheckMapModel.BorderColor), BindingMode.OneWay);

                templateRoot.Children.Add(frame);
                return templateRoot;
            }
        }
    }
}
