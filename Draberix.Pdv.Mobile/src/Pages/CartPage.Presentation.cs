#pragma warning disable CS1591
namespace Draberix.Pdv.Mobile.Pages {
    using MvvmCross.Forms.Presenters.Attributes;
    using MvvmCross.Forms.Views;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [MvxContentPagePresentationAttribute(WrapInNavigationPage=false)]
    public partial class CartPage : MvvmCross.Forms.Views.MvxContentPage<Draberix.Solus.Pdv.Application.ViewModels.CartViewModel> {
        private static Xamarin.Forms.BindingBase CreateItemBinding() {
            var binding = new Xamarin.Forms.Binding();
            binding.Path = ".";
            binding.Mode = Xamarin.Forms.BindingMode.Default;
            return binding;
        }

        private static Xamarin.Forms.BindingBase CreateProductShortNameBinding() {
            var binding = new Xamarin.Forms.Binding();
            binding.Path = "ProductShortName";
            binding.Mode = Xamarin.Forms.BindingMode.Default;
            return binding;
        }

        private static Xamarin.Forms.BindingBase CreateTotalValueBinding() {
            var binding = new Xamarin.Forms.Binding();
            binding.Path = "TotalValue";
            binding.Mode = Xamarin.Forms.BindingMode.Default;
            return binding;
        }
    }
}
#pragma warning restore CS1591
