using System;
using Draberix.Erp.Api.RequestModels;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A sale of the cashier in the sales list.
    /// </summary>
    public class SaleModel : MvxNotifyPropertyChanged
    {
        private bool _removeSaleSwitchIsVisible;

        public int SaleIndex { get; set; }
        public DateTime EmissionDate { get; set; }
        public double TotalValue { get; set; }
        public Color CanceledItemColor { get; set; } = Color.Black;

        /// <summary>
        /// The sale as it was sent.
        /// </summary>
        public PosSaleRequest Sale { get; set; }

        public bool RemoveSaleSwitchIsVisible
        {
            get => _removeSaleSwitchIsVisible;
            set => SetProperty(ref _removeSaleSwitchIsVisible, value);
        }

        public void ShowRemoveSaleSwitch() => RemoveSaleSwitchIsVisible = true;
    }
}
