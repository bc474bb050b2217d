/*
 * Builds a data template that shows each product note as a rounded white card, with its name row
 * above its type row, bound to the item given to the template.
 */
using Xamarin.Forms;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
	public partial class CartPage : MvxContentPage<CartViewModel>
	{
		/// <summary>
		/// The factory lambda runs once per rendered item, so each item gets its own controls and
		/// its own style and converter lookups.
		/// </summary>
		private DataTemplate CreateProductNoteTemplateTwoWay()
		{
			return new DataTemplate(() =>
			{
				var frame = new Frame
				{
					Margin = new Thickness(5.0),
					Padding = new Thickness(1.0),
					BackgroundColor = Color.White,
					CornerRadius = 5f
				};
				// The card's border color tracks the item's BorderColor property.
				frame.SetBinding(Frame.BorderColorProperty, new Binding("BorderColor", BindingMode.TwoWay));

				var contentGrid = new Grid();
				// Star heights split the space 7:4, so a 110-unit-tall card gives the name row 70
				// and the type row 40.
				contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(7, GridUnitType.Star) });
				contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(4, GridUnitType.Star) });

				var nameGrid = new Grid { Padding = new Thickness(2.0) };
				Grid.SetRow(nameGrid, 0);
				var nameLabel = new Label
				{
					Style = (Style)FindResource("TextBlockSmallGrayStyle"),
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				// The name is passed through the converter resource before it is shown.
				nameLabel.SetBinding(Label.TextProperty, new Binding("ProductNoteName", converter: (IValueConverter)FindResource("ToTitleCaseConverter")));
				nameGrid.Children.Add(nameLabel);
				contentGrid.Children.Add(nameGrid);

				var typeGrid = new Grid();
				Grid.SetRow(typeGrid, 1);
				var typeLabel = new Label
				{
					Style = (Style)FindResource("TextBlockSmallGrayStyle")
				};
				typeLabel.SetBinding(Label.TextProperty, new Binding("ProductNoteType", BindingMode.TwoWay));
				typeGrid.Children.Add(typeLabel);
				contentGrid.Children.Add(typeGrid);

				frame.Content = contentGrid;
				return frame;
			});
		}
	}
}
