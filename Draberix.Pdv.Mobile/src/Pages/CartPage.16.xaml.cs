using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using DataTemplate = Xamarin.Forms.DataTemplate;
namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
