using System.Linq;
using MvvmCross.ViewModels;

namespace Draberix.Pdv.Mobile.Models.ViewModels
{
    /// <summary>
    /// The order summary beside the payment split: what the split's payment forms pay of the
    /// order's total.
    /// </summary>
    public class CartViewModel : MvxNotifyPropertyChanged
    {
        private double _totalPago;

        public CartViewModel(Solus.Pdv.Application.ViewModels.CartViewModel cart)
        {
            Cart = cart;
            Cart.FormasPagamento.CollectionChanged += (sender, e) => OrderCalculation();
        }

        public Solus.Pdv.Application.ViewModels.CartViewModel Cart { get; }

        public double TotalPago
        {
            get => _totalPago;
            private set => SetProperty(ref _totalPago, value);
        }

        public void OrderCalculation()
        {
            TotalPago = Cart.FormasPagamento.Sum(f => f.Valor);
        }
    }
}
