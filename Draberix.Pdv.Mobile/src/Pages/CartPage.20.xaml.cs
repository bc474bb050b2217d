using MvvmCross.Forms.Views;

using Draberix.Solus.Pdv.Application.ViewModels;

using MvvmCross.Forms.Presenters.Attributes;

using Xamarin.Forms.Xaml;



using Xamarin.Forms;



namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
