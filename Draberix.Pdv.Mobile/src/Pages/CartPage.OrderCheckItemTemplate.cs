/*
 * Builds the cart page's item template for order check entries in code. Each item becomes a
 * ViewCell holding a framed two-column grid that shows the product short name and the formatted
 * total. Dragging the frame runs the destination collection's SelectOrderCheckItem command with
 * the item itself. Styles and colors are looked up in the page's resources first, then in the
 * application's.
 */
using Xamarin.Forms;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms.Internals;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Draberix.Pdv.Mobile.Controls;
using Telerik.XamarinForms.Primitives;
using Telerik.XamarinForms.Input;
using Draberix.Pdv.Mobile.Converters;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;

namespace Draberix.Pdv.Mobile.Pages
{
	public partial class CartPage : MvxContentPage<CartViewModel>
	{
		/// <summary>
		/// Returns the page-level entry when there is one; otherwise it indexes the application
		/// resources, which throws if the key is missing there too.
		/// </summary>
		private object GetTemplateResource (string key)
		{
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Xamarin.Forms.Application.Current.Resources[key];
		}

		private DataTemplate CreateOrderCheckItemTemplate ()
		{
			// The factory runs for each realized cell, so every item gets its own gesture, grid
			// and name scope.
			return new DataTemplate (() =>
			{
				var dragGesture = new DragGestureRecognizer { CanDrag = true };
				// The source is the destination collection, so the command comes from that view's
				// BindingContext rather than from the item.
				dragGesture.SetBinding (DragGestureRecognizer.DragStartingCommandProperty,
					new Binding ("BindingContext.SelectOrderCheckItem", source: OrderCheckDestinationCollection));
				dragGesture.SetBinding (DragGestureRecognizer.DragStartingCommandParameterProperty, new Binding ("."));

				var itemSourceGrid = new Grid
				{
					StyleId = "ItemSourceGrid",
					BackgroundColor = Color.Transparent,
					IsEnabled = false
				};
				// Star widths split the row 2:1, so 300 units give the name 200 and the total 100.
				itemSourceGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (2, GridUnitType.Star) });
				itemSourceGrid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });

				var nameLabel = new Label
				{
					Margin = new Thickness (5, 10, 0, 0),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
					Style = (Style)GetTemplateResource ("TextBlockSmallBlackStyle")
				};
				nameLabel.SetBinding (Label.TextProperty, new Binding ("ProductShortName", BindingMode.OneWay));
				itemSourceGrid.Children.Add (nameLabel);

				var totalLabel = new Label
				{
					Margin = new Thickness (5, 10, 0, 0),
					HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start,
					Style = (Style)GetTemplateResource ("TextBlockSmallBlackStyle")
				};
				Grid.SetColumn (totalLabel, 1);
				totalLabel.SetBinding (Label.TextProperty, new Binding ("TotalValue", stringFormat: "{0:C}"));
				itemSourceGrid.Children.Add (totalLabel);

				var frame = new Frame
				{
					Margin = new Thickness (2),
					Padding = new Thickness (1),
					BackgroundColor = (Color)GetTemplateResource ("White"),
					HeightRequest = 55
				};
				frame.GestureRecognizers.Add (dragGesture);
				frame.Content = itemSourceGrid;

				var cell = new ViewCell { View = frame };
				// A fresh scope per cell lets each cell find its own "ItemSourceGrid" without
				// clashing with other cells.
				var nameScope = new NameScope ();
				NameScope.SetNameScope (cell, nameScope);
				((INameScope)nameScope).RegisterName ("ItemSourceGrid", itemSourceGrid);
				return cell;
			});
		}
	}
}
