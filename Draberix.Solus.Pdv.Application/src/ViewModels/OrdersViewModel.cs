using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The orders of the point of sale, as the order-item listener holds them.
    /// </summary>
    public class OrdersViewModel : MvxViewModel
    {
    }
}
