/*
 * Page for choosing a company, shown without a navigation wrapper; each time it appears it
 * initializes its view model, it passes filter text typed by the user on to that view model, and
 * it opens an external web page when the no-point-of-sale area is tapped.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using System;

    using MvvmCross;
    using MvvmCross.Base;
    using MvvmCross.Forms.Presenters.Attributes;
    using MvvmCross.Forms.Views;
    using Draberix.Solus.Pdv.Application.ViewModels;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
        public ChooseCompanyPage()
        {
            this.InitializeComponent();

            this.Title = "Escolha a Empresa";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (this.BindingContext as ChooseCompanyViewModel)?.Initialize();
        }

        private void TxtFilterCompany_TextChanged(object sender, TextChangedEventArgs e)
        {
            Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>()
                .ExecuteOnMainThreadAsync(
                    () =>
                    {
                        // Reads the text box's current text rather than the event's new value, and
                        // sets it on the main thread.
                        this.ViewModel.NameFilteredCompany = TxtFilterCompany.Text;
                    },
                    true);
        }

        private void GridNoPos_TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // Hands the address to the device, which opens it outside the app.
            Device.OpenUri(new Uri("https://app.pointofsale.example/pdv/pdv/"));
        }
    }
}
