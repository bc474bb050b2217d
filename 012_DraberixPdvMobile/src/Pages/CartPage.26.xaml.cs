using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Frame = Xamarin.Forms.Frame;
using Label = Xamarin.Forms.Label;

namespace Draberix.Pdv.Mobile.Pages
{
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// The view model type comes from the generic argument, which must match x:TypeArguments in
        /// the XAML or the partial classes conflict.
        /// </summary>
        public CartPage()
        {
            // Builds the XAML-defined card, so bindings to ProductName and TotalDiscount resolve
            // only after this call.
            InitializeComponent();
        }
    }
}
