/*
 * Handles the cart page's trash-can tap by asking the list's selected sale to show its removal
 * switch.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// With no selection, or a selection that isn't a SaleModel, the tap does nothing.
        /// </summary>
        private void Trashcan_Clicked(object sender, System.EventArgs e)
        {
            (TelerikListView.SelectedItem as SaleModel)?.ShowRemoveSaleSwitch();
        }
    }
}
