using System;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A payment form of the cashier being closed, with the amount counted for it.
    /// </summary>
    public class CashierBalancingPaymentFormModel : MvxNotifyPropertyChanged
    {
        private double _reportedValue;

        public Guid PaymentFormId { get; set; }
        public string PaymentFormName { get; set; }

        public double ReportedValue
        {
            get => _reportedValue;
            set => SetProperty(ref _reportedValue, value);
        }
    }
}
