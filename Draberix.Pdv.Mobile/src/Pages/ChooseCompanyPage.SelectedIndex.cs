/*
 * Exposes a bindable SelectedIndex that, when changed, turns the index into a selection in the
 * company list, and builds a row template showing each company's simplified id beside its name.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        public static BindableProperty SelectedIndexProperty { get; private set; }

        static ChooseCompanyPage() {
            // Registered once in the static constructor with default 0, so the handler runs only
            // when a different value is set.
            SelectedIndexProperty = 
				BindableProperty.Create(propertyName: "SelectedIndex", returnType: typeof(int), declaringType: typeof(ChooseCompanyPage), defaultValue: 0, propertyChanged: OnSelectedIndexChanged);
        }

        /// <summary>
        /// Selects the company at the new index in the company list; an index outside the list
        /// selects nothing.
        /// </summary>
        private static void OnSelectedIndexChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var page = (ChooseCompanyPage)bindable;
            var companies = page.CollectionListCompanies?.ItemsSource as System.Collections.IList;
            var index = (int)newValue;
            // With three companies, index 2 selects the third, while 3 or -1 clears the selection;
            // without the list control nothing is set.
            page.CollectionListCompanies?.SetValue(SelectableItemsView.SelectedItemProperty, companies != null && index >= 0 && index < companies.Count ? companies[index] : null);
        }

        private static DataTemplate CreateCompanyItemTemplate()
        {
            // The factory runs for each displayed row, giving every row its own labels bound to
            // that row's item.
            return new DataTemplate(() =>
            {
                var idLabel = new Label();
                idLabel.SetBinding(Label.TextProperty, nameof(CompanyModelView.SimplifiedId), BindingMode.TwoWay);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, nameof(CompanyModelView.Name));

                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { idLabel, nameLabel }
                };
            });
        }
    }
}
