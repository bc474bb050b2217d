/*
 * Code-behind for an MvvmCross Forms page bound to AdministratorLoginViewModel and shown without a
 * navigation page wrapper; its two tap handlers each open a fixed web address in the system
 * browser.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using System;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class AdministratorLoginPage : MvxContentPage<AdministratorLoginViewModel>
    {
        public AdministratorLoginPage()
        {
            // Loads the compiled XAML, which attaches the tap handlers below.
            InitializeComponent();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The returned task is discarded, so the handler returns at once.
            Browser.OpenAsync(new Uri("https://app.example/assinatura/novo?page=1/"));
        }

        private void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            Browser.OpenAsync(new Uri("https://app.example/recuperacaodesenha/pos/"));
        }
    }
}
