/*
 * Builds a DataTemplate for alter-combo step items as two-row cards. The tall top row shows either
 * a colored name panel or a cached product image with a translucent name caption, and the short
 * bottom row shows the sell price in currency format. A transparent button over both rows sends
 * the bound item to the list's AddItemToAlterComboCart command. Styles and converters are looked
 * up through FindResource each time a cell is built.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using System;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
  public partial class CartPage : MvxContentPage<CartViewModel>
  {
    /// <summary>
    /// Nothing needs preparing before the page's elements are built.
    /// </summary>
    private void Initialize()
    {
    }

    private DataTemplate CreateAlterComboStepItemTemplate()
    {
      // The factory lambda runs once for each cell it creates, so every cell gets its own element
      // tree and bindings.
      return new DataTemplate(() =>
      {
        var grid = new Grid { RowSpacing = 3d };
        // Star heights split the space left after the 3-unit row spacing in a 5:2 ratio; for
        // example, 213 units leaves 210, giving rows of 150 and 60.
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });

        var nameFrame = new Frame { Padding = new Thickness(5d), CornerRadius = 5f, HeightRequest = 60d };
        Grid.SetRow(nameFrame, 0);
        nameFrame.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
        // The name frame and the image frame share row 0. This frame uses ImageOk through
        // InvertBooleanConverter, while the image frame binds ImageOk directly, so the two swap
        // visibility as the flag changes.
        nameFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ImageOk", converter: (IValueConverter)FindResource("InvertBooleanConverter")));
        var nameGrid = new Grid { RowSpacing = 0d };
        var nameLabel = new Label { MaxLines = 3 };
        Grid.SetRow(nameLabel, 0);
        nameLabel.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
        nameLabel.Style = (Style)FindResource("TextBlockHiperSmallWhiteStyle");
        nameLabel.SetBinding(Label.TextProperty, new Binding("ProductName", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
        nameGrid.Children.Add(nameLabel);
        nameFrame.Content = nameGrid;
        grid.Children.Add(nameFrame);

        var imageFrame = new Frame { Padding = new Thickness(0d), CornerRadius = 5f, HeightRequest = 60d };
        Grid.SetRow(imageFrame, 0);
        imageFrame.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
        imageFrame.SetBinding(VisualElement.IsVisibleProperty, "ImageOk");
        var imageGrid = new Grid { RowSpacing = 0d };
        // Caching the image for one day lets cells with the same ImageUrl reuse the download
        // within that window.
        var imageSource = new UriImageSource { CacheValidity = TimeSpan.FromDays(1), CachingEnabled = true };
        imageSource.SetBinding(UriImageSource.UriProperty, "ImageUrl");
        var image = new Image { Aspect = Aspect.AspectFill, Source = imageSource };
        imageGrid.Children.Add(image);

        var captionGrid = new Grid { Margin = new Thickness(0d), Padding = new Thickness(0d) };
        captionGrid.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
        // Half opacity lets the product image show through behind the caption.
        captionGrid.Opacity = 0.5;
        // End alignment pins the caption to the bottom of the image instead of stretching it over
        // the image.
        captionGrid.VerticalOptions = LayoutOptions.End;
        captionGrid.Children.Add(new StackLayout { Margin = new Thickness(0d), Padding = new Thickness(0d), Opacity = 0.5 });
        var captionLabel = new Label { Margin = new Thickness(0d) };
        captionLabel.SetBinding(VisualElement.BackgroundColorProperty, "BackGroundColor");
        captionLabel.MaxLines = 3;
        captionLabel.Style = (Style)FindResource("TextBlockHiperSmallWhiteStyle");
        captionLabel.SetBinding(Label.TextProperty, new Binding("ProductName", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
        captionLabel.TextColor = Color.White;
        captionGrid.Children.Add(captionLabel);
        imageGrid.Children.Add(captionGrid);
        imageFrame.Content = imageGrid;
        grid.Children.Add(imageFrame);

        var priceGrid = new Grid { Padding = new Thickness(5d), BackgroundColor = Color.Transparent };
        Grid.SetRow(priceGrid, 1);
        var priceLabel = new Label { BackgroundColor = Color.Transparent, Style = (Style)FindResource("TextBlockSmallBlackStyle") };
        // The C format shows SellPrice as a currency amount for the current culture.
        priceLabel.SetBinding(Label.TextProperty, new Binding("SellPrice", stringFormat: "{0:C}"));
        priceGrid.Children.Add(priceLabel);
        grid.Children.Add(priceGrid);

        // This button is added last and spans both rows, so it sits above the other children and
        // takes taps anywhere on the card. Its transparent background keeps the content visible.
        var selectButton = new Button { BackgroundColor = Color.Transparent };
        Grid.SetRow(selectButton, 0);
        Grid.SetRowSpan(selectButton, 2);
        // The command belongs to the list's BindingContext, not to the cell's item, so the binding
        // uses ListAlterComboStep as its source. The "." binding on the next line passes the item
        // itself as the parameter.
        selectButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.AddItemToAlterComboCart", source: ListAlterComboStep));
        selectButton.SetBinding(Button.CommandParameterProperty, ".");
        selectButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        selectButton.VerticalOptions = LayoutOptions.FillAndExpand;
        grid.Children.Add(selectButton);

        return grid;
      });
    }
  }
}
