using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Presented as a plain page without a navigation wrapper, so no navigation bar is added.
        /// </summary>
        public CartPage()
        {
            // Builds the compiled XAML layout; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
