/*
 * Gives the cart page its own collection of check-map models, declared in a separate part of the
 * partial class.
 */
using System.Collections.ObjectModel;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Starts empty for each page instance and raises change notifications when items are added
        /// or removed.
        /// </summary>
        ObservableCollection<OrderCheckMapModel> _checkMap = new ObservableCollection<OrderCheckMapModel>();
    }
}
