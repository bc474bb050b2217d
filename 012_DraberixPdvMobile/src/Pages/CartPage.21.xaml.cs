using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.Repositories.Services;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Draberix.Solus.Pdv.Application;

namespace Draberix.Pdv.Mobile.Pages
{
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CartPage : MvxContentPage<CartViewModel>
	{
    }
}
