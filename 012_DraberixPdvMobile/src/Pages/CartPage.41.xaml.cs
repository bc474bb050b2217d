using Draberix.Pdv.Mobile.UIControls;
using Draberix.Pdv.Mobile.Views.Combo;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public CartPage()
        {
            // Builds the page from its compiled XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
