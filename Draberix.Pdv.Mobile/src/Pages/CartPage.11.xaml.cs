using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
