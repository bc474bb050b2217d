using Draberix.Pdv.Mobile.Pages.Templates;
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Shown as a plain content page, not wrapped in a navigation page, so it gets no
        /// navigation bar of its own.
        /// </summary>
        public CartPage()
        {
            // Builds the XAML-defined controls; bindings to CartViewModel depend on this running
            // first.
            InitializeComponent();
        }
    }
}
