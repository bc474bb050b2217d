using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cart: its behaviour comes with the cart page.
    /// </summary>
    public class CartViewModel : MvxViewModel
    {
    }
}
