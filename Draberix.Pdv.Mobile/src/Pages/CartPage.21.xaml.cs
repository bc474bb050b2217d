using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Draberix.Solus.Pdv.Application;

namespace Draberix.Pdv.Mobile.Pages
{
	public partial class CartPage : MvxContentPage<CartViewModel>
	{
    }
}
