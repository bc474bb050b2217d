/*
 * Builds the item views for two lists on the cart page and resolves named colors and styles for
 * them. Each template's LoadDataTemplate creates a new Frame holding a Label, either directly or
 * inside a Grid, sets fixed layout values and binds the label text to a property of the list item.
 * Named resources come from FindStaticResource, which searches the new elements, then the
 * template's parentValues, then the application resources.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using Draberix.Solus.Pdv.Application.ViewModels;
    using System.Collections.Generic;
    using Xamarin.Forms;

    public partial class CartPage : MvvmCross.Forms.Views.MvxContentPage<CartViewModel>
    {
		/// <summary>
		/// The earliest match wins, so a key on a nearer element shadows the same key further out.
		/// A key found nowhere throws KeyNotFoundException instead of returning null.
		/// </summary>
		private static object FindStaticResource(string key, object[] parentValues, params object[] elements)
		{
			object value;
			foreach (object element in elements)
			{
				if (TryGetResource(element, key, out value))
				{
					return value;
				}
			}
			// A null parentValues just skips this level.
			if (parentValues != null)
			{
				foreach (object parent in parentValues)
				{
					if (TryGetResource(parent, key, out value))
					{
						return value;
					}
				}
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}

		private static bool TryGetResource(object element, string key, out object value)
		{
			value = null;
			// Objects that are not VisualElements, including any in parentValues, count as having
			// no resources.
			VisualElement visualElement = element as VisualElement;
			return visualElement != null && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out value);
		}

		private sealed partial class PaymentTermTemplate
		{
			internal object LoadDataTemplate()
			{
				Label label = new Label();
				Frame frame = new Frame();
				frame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(1.0));
				// The cast throws InvalidCastException if the resource found under this key is not
				// a Color.
				frame.BackgroundColor = (Color)CartPage.FindStaticResource("BlueDefault", this.parentValues, frame);
				frame.SetValue(Frame.CornerRadiusProperty, 5f);
				frame.SetValue(VisualElement.HeightRequestProperty, 50.0);
				label.SetValue(View.MarginProperty, new Thickness(2.0));
				label.SetValue(Label.LineBreakModeProperty, LineBreakMode.TailTruncation);
				label.Style = (Style)CartPage.FindStaticResource("TextBlockSmallWhiteStyle", this.parentValues, label, frame);
				// OneWay means changes to the item update the label, but the label never writes
				// back.
				label.SetBinding(Label.TextProperty, new Binding("PaymentTermName", BindingMode.OneWay));
				frame.SetValue(ContentView.ContentProperty, label);
				return frame;
			}
		}

		private sealed class NoteTypeTemplate
		{
			internal object[] parentValues;

			internal CartPage root;

			internal object LoadDataTemplate()
			{
				Label label = new Label();
				Grid grid = new Grid();
				Frame frame = new Frame();
				frame.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(1.0));
				// The background is bound to the item's Color instead of a resource, so each note
				// type can show its own color.
				frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color", BindingMode.OneWay));
				frame.SetValue(Frame.BorderColorProperty, Color.White);
				frame.SetValue(Frame.CornerRadiusProperty, 5f);
				label.Style = (Style)CartPage.FindStaticResource("TextBlockGrayStyle", this.parentValues, label, grid, frame);
				label.SetBinding(Label.TextProperty, new Binding("ProductNoteType", BindingMode.OneWay));
				label.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
				grid.Children.Add(label);
				frame.SetValue(ContentView.ContentProperty, grid);
				return frame;
			}
		}

		private sealed partial class PaymentTermTemplate
		{
			internal object[] parentValues;

			internal CartPage root;
		}
	}
}
