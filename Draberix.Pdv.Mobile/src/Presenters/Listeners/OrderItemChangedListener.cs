/*
 * Keeps the OrdersViewModel passed to its constructor in a private field; no member of the class
 * reads it.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Pdv.Mobile.Presenters.Listeners
{
    public class OrderItemChangedListener
    {
        private OrdersViewModel _ordersViewModel;

        public OrderItemChangedListener(OrdersViewModel ordersViewModel)
        {
            _ordersViewModel = ordersViewModel;
        }
    }
}
