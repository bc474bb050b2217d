using System.Collections.ObjectModel;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using Xamarin.Essentials;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Starts empty rather than null, and as an ObservableCollection it notifies any bound view
        /// whenever items are added or removed.
        /// </summary>
        ObservableCollection<OrderCheckMapModel> _checkMap = new ObservableCollection<OrderCheckMapModel>();
    }
}
