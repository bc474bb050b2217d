/*
 * Part of the cart page. It sets the cart list's background image each time the page appears and
 * fits the list to the page height once the page has a real size. It also builds the row template
 * for combo step items, where each row has a select tap and a remove tap. Styles and converters
 * come from the page's resources first, then the application's.
 */
using Draberix.Pdv.Mobile.Controls;
using Draberix.Pdv.Mobile.Helpers;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The image is an embedded resource read from the assembly that holds
            // AppNavigationPage.
            lstCartItem.TableBackgroundImage = ImageHelper.FromResource("Draberix.Pdv.Mobile.Resources.pdv_cupom_central_fundo_NAOAPAGAR.png", typeof(AppNavigationPage).Assembly);
        }

        private void OnLayoutChanged()
        {
            // Before the first measure pass, Width and Height can be zero or negative, so sizing
            // is skipped until both are positive.
            if(this.Width <= 0 || this.Height <= 0)
                return;

            // For example, a page 800 high gives a list 800 high and 650 wide, drawn at 80% scale.
            lstCartItem.Height = this.Height;
            lstCartItem.Width = 650;
            lstCartItem.Scale = 0.8;
        }

        private DataTemplate CreateComboStepItemTemplate()
        {
            // The factory runs once per realized row, so every row gets its own cell, controls and
            // gesture recognizers.
            return new DataTemplate(() =>
            {
                var cell = new ExtendedViewCell();
                cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);

                var frame = new Frame
                {
                    Margin = new Thickness(2),
                    Padding = new Thickness(1),
                    BackgroundColor = Color.White,
                    CornerRadius = 5f
                };

                var rootGrid = new Grid();
                // Star widths 2 and 0.5 give the item area 80% of the row and the remove icon 20%.
                // A 500-wide row splits 400/100.
                rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5, GridUnitType.Star) });

                var itemGrid = new Grid();
                Grid.SetColumn(itemGrid, 0);
                // The 1.5 to 1 split gives the name 60% and the price 40% of the item area.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var selectTap = new TapGestureRecognizer();
                // A row's BindingContext is its item, so the command is read from the named list's
                // BindingContext instead. The "." binding passes the row item as the parameter.
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectItemToComboCart", source: ListComboCart));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemGrid.GestureRecognizers.Add(selectTap);

                var nameLabel = new Label
                {
                    Margin = new Thickness(10, 0, 0, 0),
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindResource("TextBlockSmallBlackStyle")
                };
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("ProductName", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
                itemGrid.Children.Add(nameLabel);

                var priceLabel = new Label
                {
                    Style = (Style)FindResource("TextBlockSmallBlackStyle")
                };
                Grid.SetColumn(priceLabel, 1);
                // "{0:C}" formats the price as currency in the current culture.
                priceLabel.SetBinding(Label.TextProperty, new Binding("SellPrice", stringFormat: "{0:C}"));
                itemGrid.Children.Add(priceLabel);

                rootGrid.Children.Add(itemGrid);

                var removeGrid = new Grid
                {
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(removeGrid, 1);

                var removeTap = new TapGestureRecognizer();
                // The remove command comes from ListAlterStepComboCart's context, a different
                // source from the select command.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFromAlterStepComboCartCommand", source: ListAlterStepComboCart));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeGrid.GestureRecognizers.Add(removeTap);

                var removeLabel = new Label
                {
                    BackgroundColor = Color.Transparent,
                    FontSize = 25,
                    Style = (Style)FindResource("ButtonRemoveItemsStyle"),
                    Text = "\uF2ED",
                    FontFamily = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light"
                };
                removeGrid.Children.Add(removeLabel);

                rootGrid.Children.Add(removeGrid);

                frame.Content = rootGrid;
                cell.View = frame;
                return cell;
            });
        }

        private object FindResource(string key)
        {
            // Page resources win over application resources when both define the key. If neither
            // defines it, null is returned, so the casting callers get a null style or converter
            // rather than an exception.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

    }

}
