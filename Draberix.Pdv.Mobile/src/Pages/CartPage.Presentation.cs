using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage=false)]
    public partial class CartPage : MvxContentPage<CartViewModel> {
        /// <summary>
        /// Path "." binds to the whole source object rather than to a property of it.
        /// </summary>
        private static BindingBase CreateItemBinding() {
            var binding = new Binding();
            binding.Path = ".";
            // Default takes the default mode of whichever target property the binding is set on.
            binding.Mode = BindingMode.Default;
            return binding;
        }

        private static BindingBase CreateProductShortNameBinding() {
            var binding = new Binding();
            binding.Path = "ProductShortName";
            binding.Mode = BindingMode.Default;
            return binding;
        }

        private static BindingBase CreateTotalValueBinding() {
            var binding = new Binding();
            binding.Path = "TotalValue";
            binding.Mode = BindingMode.Default;
            return binding;
        }
    }
}
