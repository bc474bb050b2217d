using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Draberix.Erp.Api.RequestModels;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// One line of the cart: a product, its quantity and unit value, its chosen notes and
    /// observation and, for a combo, the items chosen in its steps.
    /// </summary>
    public class CartModel : MvxNotifyPropertyChanged
    {
        private string _productName;
        private double _quantity;
        private double _sellValue;
        private bool _isItemVisible = true;
        private string _completedObservation;

        public int ItemId { get; set; }
        public PosProductResponse Product { get; set; }
        public Guid ProductId => Product?.Id ?? Guid.Empty;

        public string ProductName
        {
            get => _productName;
            set => SetProperty(ref _productName, value);
        }

        public double Quantity
        {
            get => _quantity;
            set
            {
                if (SetProperty(ref _quantity, value))
                    RaisePropertyChanged(nameof(TotalValue));
            }
        }

        public double SellValue
        {
            get => _sellValue;
            set
            {
                if (SetProperty(ref _sellValue, value))
                    RaisePropertyChanged(nameof(TotalValue));
            }
        }

        public double TotalValue => Math.Round(Quantity * SellValue, 2);

        public bool ProductUnitCanBeFractioned { get; set; }
        public List<ProductNote> ProductNotes { get; set; } = new List<ProductNote>();
        public string Observation { get; set; }

        /// <summary>
        /// The chosen notes, the combo's items and the observation, as the line shows them.
        /// </summary>
        public string CompletedObservation
        {
            get => _completedObservation;
            set => SetProperty(ref _completedObservation, value);
        }

        public ObservableCollection<CartItemModel> ComboItems { get; } = new ObservableCollection<CartItemModel>();
        public bool IsCombo { get; set; }

        public bool IsItemVisible
        {
            get => _isItemVisible;
            set
            {
                if (SetProperty(ref _isItemVisible, value))
                    RaisePropertyChanged(nameof(VisibleItem));
            }
        }

        /// <summary>
        /// The same flag as IsItemVisible, under the name the load-more paging uses.
        /// </summary>
        public bool VisibleItem
        {
            get => IsItemVisible;
            set => IsItemVisible = value;
        }

        public Color ItemTypeColor => IsCombo ? Color.FromHex("#EEF2FA") : Color.White;
        public Color StatusColor { get; set; } = Color.Black;
        public bool IsActive { get; set; } = true;
        public DateTime OrderCheckItemTime { get; set; }
        public string SellerLogin { get; set; }

        /// <summary>
        /// The order check the line is paid for, when it came from one.
        /// </summary>
        public Guid? OrderCheckHistoryId { get; set; }
    }
}
