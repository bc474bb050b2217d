/*
 * Builds the list-cell template for one product in a combo step. Each cell is a two-row grid. The
 * top row shows either a colored frame with the product name or the product image with a
 * translucent name strip, depending on the item's ImageOk flag. The bottom row shows the sell
 * price. A transparent button covering both rows passes the tapped item to the AddItemToComboCart
 * command, which it finds on the binding context of the element named ListProductsComboStep.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// The factory lambda runs for every cell the list creates, so each cell gets its own
        /// controls and bindings rather than sharing one instance.
        /// </summary>
        private DataTemplate CreateComboStepProductTemplate()
        {
            return new DataTemplate(() =>
            {
                // The star heights split the space 5:2 after row spacing. For example, 73 units
                // minus 3 for spacing leaves 70, so the body gets 50 and the footer gets 20.
                var itemCombo = new Grid
                {
                    RowSpacing = 3,
                    RowDefinitions =
                    {
                        new RowDefinition{ Height = new GridLength(5, GridUnitType.Star)},
                        new RowDefinition{ Height = new GridLength(2, GridUnitType.Star)},
                    },
                };

                #region ITEM COMBO CORPO

                #region SEM IMAGEM
                var productNameLabel = new Label
                {
                    MaxLines = 3,
                    Style = (Style)FindTemplateResource("TextBlockHiperSmallWhiteStyle"),
                };
                Grid.SetRow(productNameLabel, 0);
                // The label binds the same BackGroundColor as its frame, so the text area blends
                // with the frame instead of showing the label's default background.
                productNameLabel.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
                productNameLabel.SetBinding(Label.TextProperty, new Binding("ProductName", converter: (IValueConverter)FindTemplateResource("ToTitleCaseConverter")));

                var productComboFrame = new Frame
                {
                    Padding = new Thickness(5),
                    CornerRadius = 5,
                    HeightRequest = 60,
                    Content = new Grid
                    {
                        RowSpacing = 0,
                        Children =
                        {
                            productNameLabel,
                        }
                    }
                };
                Grid.SetRow(productComboFrame, 0);
                productComboFrame.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
                // InvertBooleanConverter shows this frame only when ImageOk is false. The image
                // frame below binds ImageOk directly, so the two frames sit in the same row and
                // each appears in the opposite case.
                productComboFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ImageOk", converter: (IValueConverter)FindTemplateResource("InvertBooleanConverter")));

                itemCombo.Children.Add(productComboFrame);
                #endregion SEM IMAGEM

                #region COM IMAGEM
                // Caching with a ten-day validity means an image downloaded for a given URL is
                // reused across cells and reloads instead of being fetched again each time.
                var imageSource = new UriImageSource
                {
                    CachingEnabled = true,
                    CacheValidity = new System.TimeSpan(10, 0, 0, 0),
                };
                imageSource.SetBinding(UriImageSource.UriProperty, "ImageUrl");

                var productImage = new Image
                {
                    Aspect = Aspect.AspectFill,
                    Source = imageSource,
                };

                var imageNameLabel = new Label
                {
                    Margin = new Thickness(0),
                    MaxLines = 3,
                    Style = (Style)FindTemplateResource("TextBlockHiperSmallWhiteStyle"),
                };
                imageNameLabel.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
                imageNameLabel.SetBinding(Label.TextProperty, new Binding("ProductName", converter: (IValueConverter)FindTemplateResource("ToTitleCaseConverter")));

                // VerticalOptions End pins the name strip to the bottom of the image. The half
                // opacity lets the image show through behind the name.
                var imageNameGrid = new Grid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    Opacity = 0.5,
                    VerticalOptions = LayoutOptions.End,
                    Children =
                    {
                        new StackLayout
                        {
                            Margin = new Thickness(0),
                            Padding = new Thickness(0),
                            Opacity = 0.5,
                        },
                        imageNameLabel,
                    },
                };
                imageNameGrid.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");

                // Neither child sets a row, so both land in the grid's single cell and the name
                // strip is drawn over the image.
                var comboTemplateComImagem = new Grid
                {
                    RowSpacing = 0,
                    Children =
                    {
                        productImage,
                        imageNameGrid,
                    }
                };

                var itemComboFrame = new Frame
                {
                    HeightRequest = 60,
                    Padding = new Thickness(0),
                    CornerRadius = 5,
                    Content = comboTemplateComImagem
                };
                Grid.SetRow(itemComboFrame, 0);
                itemComboFrame.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
                // Bound straight to ImageOk, the reverse of the no-image frame's binding above.
                // Both frames occupy row 0.
                itemComboFrame.SetBinding(VisualElement.IsVisibleProperty, "ImageOk");

                itemCombo.Children.Add(itemComboFrame);
                #endregion COM IMAGEM

                #endregion ITEM COMBO CORPO

                #region ITEM COMBO FOOTER
                var sellPriceLabel = new Label
                {
                    BackgroundColor = Color.Transparent,
                    Style = (Style)FindTemplateResource("TextBlockSmallBlackStyle"),
                };
                // The "{0:C}" format renders SellPrice as currency, using the current culture's
                // symbol and decimal rules.
                sellPriceLabel.SetBinding(Label.TextProperty, new Binding("SellPrice", stringFormat: "{0:C}"));

                var footerItemCombo = new Grid
                {
                    Padding = new Thickness(5),
                    BackgroundColor = Color.Transparent,
                    Children =
                    {
                        sellPriceLabel
                    }
                };
                Grid.SetRow(footerItemCombo, 1);
                itemCombo.Children.Add(footerItemCombo);
                #endregion ITEM COMBO FOOTER

                #region OVERLAY

                // The button is added last so it sits above every other child. Spanning both rows,
                // it catches taps anywhere on the cell.
                var overLay = new Button
                {
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Grid.SetRow(overLay, 0);
                Grid.SetRowSpan(overLay, 2);
                // The command lives on the page-level view model, not on the item. So the binding
                // reads it from the BindingContext of the named list element, looked up when the
                // cell is built.
                overLay.SetBinding(Button.CommandProperty, new Binding("BindingContext.AddItemToComboCart", source: this.FindByName<Element>("ListProductsComboStep")));
                // The "." path sends the cell's own item as the command parameter, telling the
                // command which product was picked.
                overLay.SetBinding(Button.CommandParameterProperty, new Binding("."));

                itemCombo.Children.Add(overLay);
                #endregion OVERLAY

                return itemCombo;
            });
        }
    }
}
