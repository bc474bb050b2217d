/*
 * Handles the cart page's back action by handing it to the view model's command for returning to
 * the product list.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Draberix.Solus.Pdv.Application;
using System;
using MvvmCross.Commands;
using MvvmCross;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.Models;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Sender and event arguments are unused.
        /// </summary>
        private void Back_Clicked(object sender, EventArgs e)
        {
            // Passes null as the command parameter, so the view model decides where to go.
            ViewModel.GoBackProductsCommand.ExecuteAsync(null);
        }
    }
}
