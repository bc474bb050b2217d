using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        public static BindableProperty SelectedIndexProperty { get; private set; }

        static ChooseCompanyPage() {
            // Registered once in the static constructor. Bindings find it by the name
            // "SelectedIndex". The default is 0, and every change runs the change callback.
            SelectedIndexProperty = 
				Xamarin.Forms.BindableProperty.Create(propertyName: "SelectedIndex", returnType: typeof(int), declaringType: typeof(global::Draberix.Pdv.Mobile.Pages.ChooseCompanyPage), defaultValue: default(int), propertyChanged: new global::Xamarin.Forms.BindableProperty.BindingPropertyChangedDelegate(PropertyChangedfda1e482d47a448eac0b660bacac3c09));
        }

        /// <summary>
        /// Selects the company at the new index in the company list; an index outside the list
        /// selects nothing.
        /// </summary>
        private static void PropertyChangedfda1e482d47a448eac0b660bacac3c09(BindableObject bindable, object oldValue, object newValue)
        {
            var page = (ChooseCompanyPage)bindable;
            var companies = page.CollectionListCompanies?.ItemsSource as System.Collections.IList;
            var index = (int)newValue;
            page.CollectionListCompanies?.SetValue(SelectableItemsView.SelectedItemProperty, companies != null && index >= 0 && index < companies.Count ? companies[index] : null);
        }

        private static DataTemplate CreateCompanyItemTemplate()
        {
            // The factory runs for each row it builds, so each row gets its own labels.
            return new DataTemplate(() =>
            {
                var idLabel = new Label();
                idLabel.SetBinding(Label.TextProperty, nameof(CompanyModelView.SimplifiedId), BindingMode.TwoWay);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, nameof(CompanyModelView.Name));

                // Short number first, then the name, side by side in one row.
                return new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { idLabel, nameLabel }
                };
            });
        }
    }
}
