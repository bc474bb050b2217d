/*
 * Handles the cart page's load-more tap by recomputing which cart items are visible. Each tap
 * raises the view model's MoreItens by 25 and reapplies visibility from the start of the cart.
 */
using System;
using telerikInput = Telerik.XamarinForms.Input;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private void OnLoadMore(object sender, EventArgs e)
        {
            // Integer division counts whole blocks of 25, then one block is added; 60 items gives
            // 2, then 3.
            var totalItens = ViewModel.cart.Count / 25;
            totalItens++;

            // With 60 items and MoreItens 0, this gives 75.
            var shownItemCount = totalItens * 25;
            shownItemCount += ViewModel.MoreItens;

            // Load-more is hidden on an exact match with the cart size, and once a tap has shown
            // the whole cart.
            if (shownItemCount == ViewModel.cart.Count)
            {
                ViewModel.ShowLoadMore = false;
            }
            else
            {
                ViewModel.MoreItens = ViewModel.MoreItens + 25;

                foreach (var item in ViewModel.cart)
                {
                    // All items are hidden first, so only the leading visibleCount items end up
                    // visible.
                    item.VisibleItem = false;
                }

                // Min keeps the index inside the cart: min(75, 60) is 60.
                var visibleCount = Math.Min(shownItemCount, ViewModel.cart.Count);
                for (int i = 0; i < visibleCount; i++)
                {
                    ViewModel.cart[i].VisibleItem = true;
                }
                ViewModel.ShowLoadMore = visibleCount < ViewModel.cart.Count;
            }
        }
    }
}
