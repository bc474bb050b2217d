using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio
{
    /// <summary>
    /// A service charge of an order: its percentage, the value it comes to and the total with it.
    /// </summary>
    public class TaxaServicoOrderViewModel : MvxNotifyPropertyChanged
    {
        private double _value;

        public double Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public double CalculatedValue { get; set; }
        public double CalculatedTotalValue { get; set; }
    }
}
