/*
 * Builds, in code, the list cell shown for each cart line: a grid with the item id and product
 * name, quantity times unit price, the line total, and a remove icon. Both taps bind to commands
 * on the binding context of the element named "ListCart", passing the cart line itself as the
 * parameter. Styles and the converter are found through FindStaticResource, and "ListCart" through
 * FindReference. Both helpers walk parentValues, so it must be set before LoadDataTemplate runs.
 */
using Draberix.Pdv.Mobile.Controls;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Draberix.Pdv.Mobile.Pages {
	public partial class CartPage : MvxContentPage<CartViewModel> {

		private sealed partial class CartItemTemplate {

			/// <summary>
			/// Elements searched in array order by both lookup helpers; enumerating it means it
			/// must be non-null.
			/// </summary>
			internal object[] parentValues;
			internal CartPage root;

			internal object LoadDataTemplate() {
				var cell = new ExtendedViewCell();
				// Each cell gets its own name scope, so registering "Item" once per cell never
				// clashes with the other cells in the list.
				var nameScope = new NameScope();
				NameScope.SetNameScope(cell, nameScope);

				var item = new Grid();
				((INameScope)nameScope).RegisterName("Item", item);
				// Sets the default StyleId only when none is present, so an existing value is
				// kept.
				if (item.StyleId == null)
					item.StyleId = "Item";

				cell.SelectedBackgroundColor = (Color)FindStaticResource("Gray1");

				item.BackgroundColor = Color.White;
				// Star widths share the row in the ratio 4.9:2.1:1.2, out of 8.2 in total; a
				// 328-unit-wide row gives 196, 84 and 48.
				item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.9, GridUnitType.Star) });
				item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.1, GridUnitType.Star) });
				item.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) });

				var detailsGrid = new Grid();
				// Details cover the two outer star columns, and their own columns repeat the
				// 4.9:2.1 split inside that span.
				Grid.SetColumnSpan(detailsGrid, 2);
				detailsGrid.Opacity = 1d;
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4.9, GridUnitType.Star) });
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.1, GridUnitType.Star) });
				// Fixed row heights: 20 for the name line and 22 for the quantity line.
				detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
				detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(22) });

				var selectTap = new TapGestureRecognizer();
				// The source is the named list, so the path resolves against the list's binding
				// context rather than the cart line; "." then hands the cart line to the command.
				selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectItemToCart", source: FindReference("ListCart")));
				selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				detailsGrid.GestureRecognizers.Add(selectTap);

				var nameLabel = new Label();
				Grid.SetRow(nameLabel, 0);
				nameLabel.Margin = new Thickness(3d, 0d, 0d, 0d);
				nameLabel.BackgroundColor = Color.Transparent;
				nameLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
				nameLabel.HorizontalTextAlignment = TextAlignment.Start;
				nameLabel.Style = (Style)FindStaticResource("TextBlockSmallBlackStyle");
				nameLabel.VerticalOptions = LayoutOptions.Center;
				nameLabel.VerticalTextAlignment = TextAlignment.Center;

				var nameText = new FormattedString();
				var itemIdSpan = new Span();
				itemIdSpan.SetBinding(Span.TextProperty, new Binding("ItemId", BindingMode.OneWay));
				nameText.Spans.Add(itemIdSpan);
				var productNameSpan = new Span();
				// The product name passes through the converter and is prefixed with " - ", so it
				// follows the ItemId span in the same label.
				productNameSpan.SetBinding(Span.TextProperty, new Binding("ProductName",
					converter: (IValueConverter)FindStaticResource("ToTitleCaseConverter"),
					stringFormat: " - {0}"));
				nameText.Spans.Add(productNameSpan);
				nameLabel.FormattedText = nameText;
				detailsGrid.Children.Add(nameLabel);

				var quantityLabel = new Label();
				Grid.SetRow(quantityLabel, 1);
				quantityLabel.Margin = new Thickness(3d, 0d, 0d, 0d);
				quantityLabel.FontSize = 12d;
				quantityLabel.HorizontalOptions = LayoutOptions.Start;
				quantityLabel.HorizontalTextAlignment = TextAlignment.Start;
				quantityLabel.Style = (Style)FindStaticResource("TextBlockSmallBlackStyle");
				quantityLabel.VerticalOptions = LayoutOptions.Start;
				quantityLabel.VerticalTextAlignment = TextAlignment.Start;

				var quantityText = new FormattedString();
				var quantitySpan = new Span();
				// With Quantity 2 and SellValue 3.5 under an en-US culture, the label reads "2.00
				// X     $3.50".
				quantitySpan.SetBinding(Span.TextProperty, new Binding("Quantity", stringFormat: "{0:N2}"));
				quantityText.Spans.Add(quantitySpan);
				quantityText.Spans.Add(new Span { Text = " X     " });
				var sellValueSpan = new Span();
				sellValueSpan.SetBinding(Span.TextProperty, new Binding("SellValue", stringFormat: "{0:C}"));
				quantityText.Spans.Add(sellValueSpan);
				quantityLabel.FormattedText = quantityText;
				detailsGrid.Children.Add(quantityLabel);

				var totalLabel = new Label();
				// The total fills both rows of the inner second column, beside the name and
				// quantity lines.
				Grid.SetRowSpan(totalLabel, 2);
				Grid.SetColumn(totalLabel, 1);
				totalLabel.Margin = new Thickness(5d);
				totalLabel.FontSize = 12d;
				totalLabel.Style = (Style)FindStaticResource("TextBlockSmallBlackStyle");
				totalLabel.SetBinding(Label.TextProperty, new Binding("TotalValue", stringFormat: "{0:C}"));
				detailsGrid.Children.Add(totalLabel);

				item.Children.Add(detailsGrid);

				var removeGrid = new Grid();
				Grid.SetColumn(removeGrid, 2);
				// When IsActive is false the remove area is disabled, so its tap does nothing.
				removeGrid.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsActive"));
				removeGrid.VerticalOptions = LayoutOptions.Center;

				var removeTap = new TapGestureRecognizer();
				removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveFromCartCommand", source: FindReference("ListCart")));
				removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				removeGrid.GestureRecognizers.Add(removeTap);

				var removeIcon = new Label();
				removeIcon.Style = (Style)FindStaticResource("ButtonRemoveItemsStyle");
				removeIcon.Text = "\uF2ED";
				removeIcon.FontFamily = new OnPlatform<string> { Default = "Font Awesome 6 Pro-Light-300.otf#Font Awesome 6 Pro Light" };
				removeGrid.Children.Add(removeIcon);

				item.Children.Add(removeGrid);

				cell.View = item;
				return cell;
			}

			/// <summary>
			/// The first element in parentValues whose Resources holds the key wins; otherwise the
			/// application-wide dictionary is used.
			/// </summary>
			private object FindStaticResource(string key) {
				foreach (var value in parentValues) {
					if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource))
						return resource;
				}
				return Xamarin.Forms.Application.Current.Resources[key];
			}

			/// <summary>
			/// Returns the first element named so in any parent's name scope, or null when none
			/// matches.
			/// </summary>
			private object FindReference(string name) {
				foreach (var value in parentValues) {
					if (!(value is BindableObject bindable))
						continue;
					var scope = NameScope.GetNameScope(bindable);
					var found = scope?.FindByName(name);
					if (found != null)
						return found;
				}
				return null;
			}
		}
	}
}
