/*
 * Builds the item templates for payment tiles on the cart page: each template factory makes a
 * styled label bound to a different property and wraps it in the same rounded blue frame, with
 * resources looked up by key.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
namespace Draberix.Pdv.Mobile.Pages
{
	public partial class CartPage : MvxContentPage<CartViewModel> {
		private DataTemplate CreatePaymentFormTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(2.0),
					Style = (Style)FindStaticResource("TextBlockSmallWhiteStyle")
				};
				// The name passes through the title-case converter; a missing key yields a null
				// converter.
				label.SetBinding(Label.TextProperty, new Binding("Name", converter: (IValueConverter)FindStaticResource("ToTitleCaseConverter")));
				return CreatePaymentTile(label);
			});
		}

		private DataTemplate CreatePaymentFormTermTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(2.0),
					Style = (Style)FindStaticResource("TextBlockSmallWhiteStyle")
				};
				// Binds PaymentTermName one-way, without a converter.
				label.SetBinding(Label.TextProperty, new Binding("PaymentTermName", BindingMode.OneWay));
				return CreatePaymentTile(label);
			});
		}

		private Frame CreatePaymentTile(Label label)
		{
			return new Frame
			{
				Padding = new Thickness(1.0),
				BackgroundColor = (Color)FindStaticResource("BlueDefault"),
				CornerRadius = 5f,
				HeightRequest = 50.0,
				Content = label
			};
		}

		/// <summary>
		/// Page resources are checked before application resources, so a page key shadows an
		/// application one; null means neither has it.
		/// </summary>
		private object FindStaticResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out object value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
