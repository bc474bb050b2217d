using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
    }
}
