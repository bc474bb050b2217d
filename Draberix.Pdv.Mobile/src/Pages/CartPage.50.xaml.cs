using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application;
using Xamarin.Forms;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
