using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;
using MvvmCross;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public CartPage ()
        {
            // Builds the controls declared in the XAML; named elements stay null until this call
            // runs.
            this.InitializeComponent ();
        }
    }
}
