using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Pdv.Mobile.Pages.Base;
using FFImageLoading;
using FFImageLoading.Forms;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using CustomFonts;
using static Draberix.Solus.Pdv.Application.ApplicationConsts;
using Draberix.Solus.Mobile.Utils.Control;
using Draberix.Solus.Mobile.Utils;
using Draberix.Solus.Mobile.Utils.ValueConverters;
using Draberix.Solus.Mobile.ValueConverters;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
