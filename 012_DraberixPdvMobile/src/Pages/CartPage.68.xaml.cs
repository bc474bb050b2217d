using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Pdv.Mobile.Extensions;
using Draberix.Pdv.Mobile.Behaviors;
using Draberix.Solus.Pdv.Application.ViewModels;
using Telerik.XamarinForms.Input;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        
    }
}
