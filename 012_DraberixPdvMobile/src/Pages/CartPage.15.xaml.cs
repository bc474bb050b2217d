using Draberix.Pdv.Mobile.Helpers;
using Draberix.Pdv.Mobile.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Draberix.Solus.Pdv.Application.Helpers;
using Draberix.Solus.Pdv.Application;
using System;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MvvmCross;
using Draberix.Pdv.Mobile.ViewModels.Models.Templates;
using Draberix.Solus.Pdv.Application.ViewModels.Models.Templates;
using Draberix.Pdv.Mobile.ViewModels.Models;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Pdv.Mobile.Resources.Localization;
using Draberix.Solus.Pdv.Application.Models;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public CartPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because that call creates DigitQuantityHead. The
            // setting is read only once here, so a later change takes effect only when a new page
            // is built.
            DigitQuantityHead.IsVisible = Variables.CurrentParameters.KCA_CONTROLA_QTD_TIPO_LIVRE;
        }

        private void Back_Clicked(object sender, EventArgs e)
        {
            // The command's task is not awaited, so this handler returns before the navigation
            // back finishes.
            ViewModel.GoBackProductsCommand.ExecuteAsync(null);
        }
    }
}
