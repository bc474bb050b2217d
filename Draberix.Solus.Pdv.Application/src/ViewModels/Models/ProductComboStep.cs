using System.Collections.ObjectModel;
using MvvmCross.ViewModels;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A step of a combo: the products offered in it and how many of them are chosen.
    /// </summary>
    public class ProductComboStep : MvxNotifyPropertyChanged
    {
        private string _name;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public double MinQuantity { get; set; }
        public double MaxQuantity { get; set; }
        public ObservableCollection<CartItemModel> Items { get; } = new ObservableCollection<CartItemModel>();
    }
}
