/*
 * Builds the visual tree for one product tile in the cart page's item template and binds it to a
 * CartItemModel, and handles taps on that tile. LoadDataTemplate builds a two-row grid. The top
 * row holds a name frame and an image frame, and both take their visibility from ImageOk. The
 * image frame also carries a half-transparent name overlay. The bottom row shows the price, and a
 * transparent button spans both rows. Colors, styles and converters come through
 * ProvideStaticResource, which needs parentValues and root set before LoadDataTemplate runs. A
 * released tile button calls the page's Button_OnReleased, which hands the bound CartItemModel to
 * ViewModel.ProdutoSelect.
 */
using System;
using System.Reflection;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;
using Xamarin.Forms.Internals;
namespace Draberix.Pdv.Mobile.Pages{
    public partial class CartPage: MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// A product tile was tapped: its product opens as the cart's new line.
        /// </summary>
        private async void Button_OnReleased(object sender, EventArgs e)
        {
            // CommandParameter is bound with path "." in LoadDataTemplate, so it holds the tile's
            // own CartItemModel and the cast recovers that item.
            await ViewModel.ProdutoSelect((CartItemModel)((Button)sender).CommandParameter);
        }

        private sealed partial class ProductTemplate
        {
            /// <summary>
            /// Ancestor objects that ProvideStaticResource appends after each element's own chain.
            /// This must be set before LoadDataTemplate runs, because ProvideStaticResource reads
            /// parentValues.Length.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Page that owns the Released handler wired to every tile button. LoadDataTemplate
            /// dereferences it, so it must be set before loading.
            /// </summary>
            internal CartPage root;

            /// <summary>
            /// Each call builds a fresh tree with its own name scope, so no controls are shared
            /// between tiles. The order of nesting matters because the target arrays passed to
            /// ProvideStaticResource list each element followed by its ancestors.
            /// </summary>
            internal object LoadDataTemplate()
            {
                Grid itemGrid = new Grid();
                // The tile gets its own NameScope, so the name "GridItem" resolves within this
                // tile and does not clash across tiles.
                NameScope scope = new NameScope();
                NameScope.SetNameScope(itemGrid, scope);
                ((INameScope)scope).RegisterName("GridItem", itemGrid);
                // The name is copied into StyleId only when nothing has set StyleId yet.
                if (itemGrid.StyleId == null) {
                    itemGrid.StyleId = "GridItem";
                }
                // The target list here is just the root grid, so the resource search goes from
                // itemGrid straight to parentValues.
                itemGrid.BackgroundColor = (Color)ProvideStaticResource("White", new object[] { itemGrid }, VisualElement.BackgroundColorProperty, scope, 1111, 69);

                Grid contentGrid = new Grid();
                // With 3 units of row spacing and star heights of 5 and 2, a 73-unit-tall grid
                // leaves 70 units, split into 50 for the picture or name and 20 for the price.
                contentGrid.SetValue(Grid.RowSpacingProperty, 3d);
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });

                Frame nameFrame = new Frame();
                nameFrame.SetValue(Grid.RowProperty, 0);
                nameFrame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5d));
                BindingExtension nameFrameColorBinding = new BindingExtension();
                nameFrameColorBinding.Path = "BackGroundColor";
                // The handler tuple names the model itself as the object whose "BackGroundColor"
                // change refreshes the frame color.
                nameFrameColorBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetNameFrameColor, SetNameFrameColor, new[] { new Tuple<Func<CartItemModel, object>, string>(NameFrameColorSource, "BackGroundColor") });
                nameFrame.SetBinding(VisualElement.BackgroundColorProperty, ((IMarkupExtension<BindingBase>)nameFrameColorBinding).ProvideValue(null));
                nameFrame.SetValue(Frame.CornerRadiusProperty, 5f);
                nameFrame.SetValue(VisualElement.HeightRequestProperty, 60d);
                BindingExtension nameFrameVisibleBinding = new BindingExtension();
                // The converter is looked up with a chain that runs from the binding extension
                // through nameFrame, contentGrid and itemGrid, then parentValues.
                nameFrameVisibleBinding.Converter = (IValueConverter)ProvideStaticResource("InvertBooleanConverter", new object[] { nameFrameVisibleBinding, nameFrame, contentGrid, itemGrid }, typeof(BindingExtension).GetRuntimeProperty("Converter"), scope, 1123, 57);
                nameFrameVisibleBinding.Path = "ImageOk";
                // No setter is given, so visibility only reads ImageOk. This frame and imageFrame
                // share row 0, and this one goes through the InvertBooleanConverter resource while
                // imageFrame binds ImageOk directly.
                nameFrameVisibleBinding.TypedBinding = new TypedBinding<CartItemModel, bool>(GetNameFrameVisible, null, new[] { new Tuple<Func<CartItemModel, object>, string>(NameFrameVisibleSource, "ImageOk") });
                nameFrame.SetBinding(VisualElement.IsVisibleProperty, ((IMarkupExtension<BindingBase>)nameFrameVisibleBinding).ProvideValue(null));

                Grid nameGrid = new Grid();
                nameGrid.SetValue(Grid.RowSpacingProperty, 0d);
                Label nameLabel = new Label();
                nameLabel.SetValue(Grid.RowProperty, 0);
                BindingExtension nameLabelColorBinding = new BindingExtension();
                nameLabelColorBinding.Path = "BackGroundColor";
                nameLabelColorBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetNameLabelColor, SetNameLabelColor, new[] { new Tuple<Func<CartItemModel, object>, string>(NameLabelColorSource, "BackGroundColor") });
                nameLabel.SetBinding(VisualElement.BackgroundColorProperty, ((IMarkupExtension<BindingBase>)nameLabelColorBinding).ProvideValue(null));
                // The name is capped at three lines so it fits the 60-unit frame height.
                nameLabel.SetValue(Label.MaxLinesProperty, 3);
                nameLabel.Style = (Style)ProvideStaticResource("TextBlockHiperSmallWhiteStyle", new object[] { nameLabel, nameGrid, nameFrame, contentGrid, itemGrid }, VisualElement.StyleProperty, scope, 1129, 65);
                BindingExtension nameLabelTextBinding = new BindingExtension();
                // ShortName passes through the ToTitleCaseConverter resource before it reaches the
                // label.
                nameLabelTextBinding.Converter = (IValueConverter)ProvideStaticResource("ToTitleCaseConverter", new object[] { nameLabelTextBinding, nameLabel, nameGrid, nameFrame, contentGrid, itemGrid }, typeof(BindingExtension).GetRuntimeProperty("Converter"), scope, 1130, 65);
                nameLabelTextBinding.Path = "ShortName";
                nameLabelTextBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetNameLabelText, SetNameLabelText, new[] { new Tuple<Func<CartItemModel, object>, string>(NameLabelTextSource, "ShortName") });
                nameLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)nameLabelTextBinding).ProvideValue(null));
                nameGrid.Children.Add(nameLabel);
                nameFrame.SetValue(ContentView.ContentProperty, nameGrid);
                contentGrid.Children.Add(nameFrame);

                Frame imageFrame = new Frame();
                imageFrame.SetValue(Grid.RowProperty, 0);
                imageFrame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0d));
                BindingExtension imageFrameColorBinding = new BindingExtension();
                imageFrameColorBinding.Path = "BackGroundColor";
                imageFrameColorBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetImageFrameColor, SetImageFrameColor, new[] { new Tuple<Func<CartItemModel, object>, string>(ImageFrameColorSource, "BackGroundColor") });
                imageFrame.SetBinding(VisualElement.BackgroundColorProperty, ((IMarkupExtension<BindingBase>)imageFrameColorBinding).ProvideValue(null));
                imageFrame.SetValue(Frame.CornerRadiusProperty, 5f);
                imageFrame.SetValue(VisualElement.HeightRequestProperty, 60d);
                BindingExtension imageFrameVisibleBinding = new BindingExtension();
                imageFrameVisibleBinding.Path = "ImageOk";
                imageFrameVisibleBinding.TypedBinding = new TypedBinding<CartItemModel, bool>(GetImageFrameVisible, null, new[] { new Tuple<Func<CartItemModel, object>, string>(ImageFrameVisibleSource, "ImageOk") });
                // Same ImageOk path as the name frame but without a converter, so the two frames'
                // visibility is driven by one flag.
                imageFrame.SetBinding(VisualElement.IsVisibleProperty, ((IMarkupExtension<BindingBase>)imageFrameVisibleBinding).ProvideValue(null));

                Grid imageGrid = new Grid();
                imageGrid.SetValue(Grid.RowSpacingProperty, 0d);
                Image productImage = new Image();
                // AspectFill fills the frame and crops whatever part of the picture overflows it.
                productImage.SetValue(Image.AspectProperty, Aspect.AspectFill);
                UriImageSource imageSource = new UriImageSource();
                // With caching on, an image downloaded for a URI is reused for up to ten days
                // before it is fetched again.
                imageSource.CacheValidity = TimeSpan.FromDays(10);
                imageSource.CachingEnabled = true;
                BindingExtension imageUrlBinding = new BindingExtension();
                imageUrlBinding.Path = "ImageUrl";
                imageUrlBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetImageUrl, SetImageUrl, new[] { new Tuple<Func<CartItemModel, object>, string>(ImageUrlSource, "ImageUrl") });
                // The image source's Uri follows ImageUrl, so changing the model's URL reloads the
                // picture.
                imageSource.SetBinding(UriImageSource.UriProperty, ((IMarkupExtension<BindingBase>)imageUrlBinding).ProvideValue(null));
                productImage.SetValue(Image.SourceProperty, imageSource);
                imageGrid.Children.Add(productImage);

                // This grid is added to imageGrid after the image, so it is drawn above the
                // picture. VerticalOptions End keeps it at the bottom edge, and half opacity lets
                // the image show through.
                Grid overlayGrid = new Grid();
                overlayGrid.SetValue(View.MarginProperty, new Thickness(0d));
                overlayGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0d));
                BindingExtension overlayColorBinding = new BindingExtension();
                overlayColorBinding.Path = "BackGroundColor";
                overlayColorBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetOverlayColor, SetOverlayColor, new[] { new Tuple<Func<CartItemModel, object>, string>(OverlayColorSource, "BackGroundColor") });
                overlayGrid.SetBinding(VisualElement.BackgroundColorProperty, ((IMarkupExtension<BindingBase>)overlayColorBinding).ProvideValue(null));
                overlayGrid.SetValue(VisualElement.OpacityProperty, 0.5d);
                overlayGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.End);
                StackLayout overlayStack = new StackLayout();
                overlayStack.SetValue(View.MarginProperty, new Thickness(0d));
                overlayStack.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0d));
                overlayStack.SetValue(VisualElement.OpacityProperty, 0.5d);
                overlayGrid.Children.Add(overlayStack);
                Label overlayLabel = new Label();
                overlayLabel.SetValue(View.MarginProperty, new Thickness(0d));
                overlayLabel.SetValue(Label.MaxLinesProperty, 3);
                // The target chain here is longer than the name label's because this label sits
                // deeper: overlayGrid, imageGrid, imageFrame, contentGrid and itemGrid.
                overlayLabel.Style = (Style)ProvideStaticResource("TextBlockHiperSmallWhiteStyle", new object[] { overlayLabel, overlayGrid, imageGrid, imageFrame, contentGrid, itemGrid }, VisualElement.StyleProperty, scope, 1163, 69);
                BindingExtension overlayTextBinding = new BindingExtension();
                overlayTextBinding.Converter = (IValueConverter)ProvideStaticResource("ToTitleCaseConverter", new object[] { overlayTextBinding, overlayLabel, overlayGrid, imageGrid, imageFrame, contentGrid, itemGrid }, typeof(BindingExtension).GetRuntimeProperty("Converter"), scope, 1164, 69);
                overlayTextBinding.Path = "ShortName";
                overlayTextBinding.TypedBinding = new TypedBinding<CartItemModel, string>(GetOverlayText, SetOverlayText, new[] { new Tuple<Func<CartItemModel, object>, string>(OverlayTextSource, "ShortName") });
                overlayLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)overlayTextBinding).ProvideValue(null));
                overlayGrid.Children.Add(overlayLabel);
                imageGrid.Children.Add(overlayGrid);
                imageFrame.SetValue(ContentView.ContentProperty, imageGrid);
                contentGrid.Children.Add(imageFrame);

                Grid priceGrid = new Grid();
                // Row 1 is the 2-star row under the picture and name frames.
                priceGrid.SetValue(Grid.RowProperty, 1);
                priceGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5d));
                priceGrid.SetValue(VisualElement.BackgroundColorProperty, Color.Transparent);
                Label priceLabel = new Label();
                priceLabel.SetValue(VisualElement.BackgroundColorProperty, Color.Transparent);
                priceLabel.Style = (Style)ProvideStaticResource("TextBlockSmallBlackStyle", new object[] { priceLabel, priceGrid, contentGrid, itemGrid }, VisualElement.StyleProperty, scope, 1175, 61);
                BindingExtension priceBinding = new BindingExtension();
                // "{0:C}" formats SellPrice as currency in the current culture; for example, 12.5
                // under en-US shows "$12.50".
                priceBinding.StringFormat = "{0:C}";
                priceBinding.Path = "SellPrice";
                priceBinding.TypedBinding = new TypedBinding<CartItemModel, double?>(GetPrice, SetPrice, new[] { new Tuple<Func<CartItemModel, object>, string>(PriceSource, "SellPrice") });
                priceLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)priceBinding).ProvideValue(null));
                priceGrid.Children.Add(priceLabel);
                contentGrid.Children.Add(priceGrid);

                // Spanning both rows and added last, the transparent button covers the whole tile
                // and receives its taps.
                Button selectButton = new Button();
                selectButton.SetValue(Grid.RowProperty, 0);
                selectButton.SetValue(Grid.RowSpanProperty, 2);
                selectButton.SetValue(VisualElement.BackgroundColorProperty, Color.Transparent);
                BindingExtension itemBinding = new BindingExtension();
                itemBinding.Path = ".";
                // Path "." binds the item itself. With no handlers, the parameter changes only
                // when the tile's BindingContext changes.
                itemBinding.TypedBinding = new TypedBinding<CartItemModel, CartItemModel>(SelectItem, null, null);
                selectButton.SetBinding(Button.CommandParameterProperty, ((IMarkupExtension<BindingBase>)itemBinding).ProvideValue(null));
                // Each built tile adds its own subscription to the page's handler.
                selectButton.Released += root.Button_OnReleased;
                contentGrid.Children.Add(selectButton);
                itemGrid.Children.Add(contentGrid);

                return itemGrid;
            }

            /// <summary>
            /// Resolves a StaticResource key for a property being set in the tile. The key is
            /// searched along the chain formed by the given targets followed by parentValues. The
            /// line and position values go into the XmlLineInfo offered to the extension.
            /// </summary>
            private object ProvideStaticResource(string key, object[] targets, object targetProperty, INameScope scope, int line, int position)
            {
                StaticResourceExtension resource = new StaticResourceExtension();
                resource.Key = key;
                // The targets come first and the ancestors after them. For example, 2 targets and
                // 3 parentValues give a 5-slot array, with the targets in slots 0 and 1 and the
                // parents in slots 2 to 4.
                object[] objectAndParents = new object[targets.Length + parentValues.Length];
                Array.Copy(targets, 0, objectAndParents, 0, targets.Length);
                Array.Copy(parentValues, 0, objectAndParents, targets.Length, parentValues.Length);
                SimpleValueTargetProvider valueTarget = new SimpleValueTargetProvider(objectAndParents, targetProperty, scope);
                XamlServiceProvider services = new XamlServiceProvider();
                // One provider object answers both the target and the reference queries, so both
                // see the same chain and name scope.
                services.Add(typeof(IProvideValueTarget), valueTarget);
                services.Add(typeof(IReferenceProvider), valueTarget);
                services.Add(typeof(IXmlLineInfoProvider), new XmlLineInfoProvider(new XmlLineInfo(line, position)));
                return ((IMarkupExtension)resource).ProvideValue(services);
            }

            // Typed accessors of the CartItemModel paths the tile binds: getters give the value and
            // whether the path could be followed, setters write it back, handlers give the object
            // whose change refreshes the binding.
            private static (string, bool) GetNameFrameColor(CartItemModel item) => item == null ? default((string, bool)) : (item.BackGroundColor, true);
            private static void SetNameFrameColor(CartItemModel item, string value) { if (item != null) item.BackGroundColor = value; }
            private static object NameFrameColorSource(CartItemModel item) => item;
            /// <summary>
            /// For a null item the default tuple is (false, false), and the second false marks the
            /// path as not followed.
            /// </summary>
            private static (bool, bool) GetNameFrameVisible(CartItemModel item) => item == null ? default((bool, bool)) : (item.ImageOk, true);
            private static object NameFrameVisibleSource(CartItemModel item) => item;
            private static (string, bool) GetNameLabelColor(CartItemModel item) => item == null ? default((string, bool)) : (item.BackGroundColor, true);
            private static void SetNameLabelColor(CartItemModel item, string value) { if (item != null) item.BackGroundColor = value; }
            private static object NameLabelColorSource(CartItemModel item) => item;
            private static (string, bool) GetNameLabelText(CartItemModel item) => item == null ? default((string, bool)) : (item.ShortName, true);
            private static void SetNameLabelText(CartItemModel item, string value) { if (item != null) item.ShortName = value; }
            private static object NameLabelTextSource(CartItemModel item) => item;
            private static (string, bool) GetImageFrameColor(CartItemModel item) => item == null ? default((string, bool)) : (item.BackGroundColor, true);
            private static void SetImageFrameColor(CartItemModel item, string value) { if (item != null) item.BackGroundColor = value; }
            private static object ImageFrameColorSource(CartItemModel item) => item;
            private static (bool, bool) GetImageFrameVisible(CartItemModel item) => item == null ? default((bool, bool)) : (item.ImageOk, true);
            private static object ImageFrameVisibleSource(CartItemModel item) => item;
            private static (string, bool) GetImageUrl(CartItemModel item) => item == null ? default((string, bool)) : (item.ImageUrl, true);
            private static void SetImageUrl(CartItemModel item, string value) { if (item != null) item.ImageUrl = value; }
            private static object ImageUrlSource(CartItemModel item) => item;
            private static (string, bool) GetOverlayColor(CartItemModel item) => item == null ? default((string, bool)) : (item.BackGroundColor, true);
            private static void SetOverlayColor(CartItemModel item, string value) { if (item != null) item.BackGroundColor = value; }
            private static object OverlayColorSource(CartItemModel item) => item;
            private static (string, bool) GetOverlayText(CartItemModel item) => item == null ? default((string, bool)) : (item.ShortName, true);
            private static void SetOverlayText(CartItemModel item, string value) { if (item != null) item.ShortName = value; }
            private static object OverlayTextSource(CartItemModel item) => item;
            /// <summary>
            /// SellPrice is nullable, so a non-null item can still give (null, true); the price
            /// label then formats a null value.
            /// </summary>
            private static (double?, bool) GetPrice(CartItemModel item) => item == null ? default((double?, bool)) : (item.SellPrice, true);
            private static void SetPrice(CartItemModel item, double? value) { if (item != null) item.SellPrice = value; }
            private static object PriceSource(CartItemModel item) => item;
            /// <summary>
            /// Unlike the other getters, this one reports true even for a null item, so the
            /// button's CommandParameter can become null rather than the path counting as
            /// unresolved.
            /// </summary>
            private static (CartItemModel, bool) SelectItem(CartItemModel item) => (item, true);
        }
    }
}
