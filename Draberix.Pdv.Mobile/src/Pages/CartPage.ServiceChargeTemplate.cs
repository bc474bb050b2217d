/*
 * Builds the visual tree for one service charge row in the cart page: a three-column grid showing
 * a percentage, a currency amount and a currency total, each bound by path to the row's binding
 * context. A "Selected" visual state gives the row a resource-defined background color. Every
 * style and color comes from FindResource, which reads parentValues, so that field should be set
 * before LoadDataTemplate runs.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages {
	
	public partial class CartPage : MvxContentPage<CartViewModel> {
		
		private sealed partial class ServiceChargeTemplate {
			
			/// <summary>
			/// Searched in array order by FindResource; the first element whose resources hold the
			/// key wins.
			/// </summary>
			internal object[] parentValues;
			internal CartPage root;

			internal object LoadDataTemplate() {
				Grid grid = new Grid();
				// Star widths 2:2:3 split the row so the first two columns each get 2/7 of the
				// width and the last gets 3/7.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
				
				VisualStateGroup commonStates = new VisualStateGroup { Name = "CommonStates" };
				commonStates.States.Add(new VisualState { Name = "Normal" });
				VisualState selectedState = new VisualState { Name = "Selected" };
				selectedState.Setters.Add(new Setter {
					Property = VisualElement.BackgroundColorProperty,
					Value = FindResource("Blue200")
				});
				commonStates.States.Add(selectedState);
				VisualStateManager.GetVisualStateGroups(grid).Add(commonStates);
				
				Label percentLabel = new Label();
				Grid.SetColumn(percentLabel, 0);
				percentLabel.Style = (Style)FindResource("TextBlockBlackStyle");
				// The bindings have no source, so they resolve against the grid's inherited
				// BindingContext; a Value of 10 shows "10%".
				percentLabel.SetBinding(Label.TextProperty, new Binding("Value", stringFormat: "{0}%"));
				grid.Children.Add(percentLabel);
				
				Label valueLabel = new Label();
				Grid.SetColumn(valueLabel, 1);
				valueLabel.Style = (Style)FindResource("TextBlockBlackStyle");
				// "C" formats with the current culture's currency symbol and decimals.
				valueLabel.SetBinding(Label.TextProperty, new Binding("CalculatedValue", stringFormat: "{0:C}"));
				grid.Children.Add(valueLabel);
				
				Label totalLabel = new Label();
				Grid.SetColumn(totalLabel, 2);
				totalLabel.HorizontalTextAlignment = TextAlignment.Start;
				totalLabel.Style = (Style)FindResource("TextBlockBlackStyle");
				totalLabel.SetBinding(Label.TextProperty, new Binding("CalculatedTotalValue", stringFormat: "{0:C}"));
				grid.Children.Add(totalLabel);
				
				return grid;
			}
			
			private object FindResource(string key) {
				if (parentValues != null) {
					foreach (object parent in parentValues) {
						VisualElement element = parent as VisualElement;
						// Entries that are not VisualElements, or have no resources, are skipped
						// rather than ending the search.
						if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out object value)) {
							return value;
						}
					}
				}
				// Application resources are only a fallback, so a parent resource with the same
				// key overrides them.
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue)) {
					return appValue;
				}
				// A missing key yields null, so the Style casts above produce a null style instead
				// of throwing.
				return null;
			}
		}
	}
}
