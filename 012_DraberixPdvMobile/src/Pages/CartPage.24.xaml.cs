namespace Draberix.Pdv.Mobile.Pages
{
    using System.Runtime.CompilerServices;
    using Draberix.Pdv.Mobile.Controls;
    using Draberix.Solus.Pdv.Application.ViewModels;
    using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
    using Draberix.Solus.Pdv.Core.Domain.Print;
    using Draberix.Solus.Pdv.Core.Enum.Print;
    using Draberix.Solus.Pdv.Core.Helpers;
    using MvvmCross.Forms.Presenters.Attributes;
    using Telerik.XamarinForms.Primitives;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage 
    {
        public CartPage()
        {
            this.InitializeComponent();
            // Two handlers run on every BindingContextChanged: this one, then OnAppearing.
            BindingContextChanged += (sender, args) =>
            {
                OnAttachedAsync();
            };

            this.BindingContextChanged += (sender, e) => OnAppearing();
        }

        private void OrderCheckMapViewStatus_OnReleased(object sender, System.EventArgs e)
        {
            var parameter = ((Control)sender).CommandParameter;
            this.ViewModel?.OrderCheckMapViewStatusCommand?.Execute(parameter);
        }

        /// <summary>
        /// Fades the page to 75% opacity and back over 200 ms in total as tap feedback; the command
        /// runs only after both fades finish, and even when the tap is not authorized.
        /// </summary>
        private async void ButtonOrderCheckMap_OnReleased(object sender, System.EventArgs e)
        {
            await this.FadeTo(0.75, 100);
            await this.FadeTo(1, 100);

            // An unauthorized tap still shows the fade, but the check is not opened.
            if (this.IsDealerAuthorized)
            {
                // The parameter is the tile's bound item, since the XAML binds CommandParameter to
                // the whole data context.
                var parameter = ((Button)sender).CommandParameter;
                this.ViewModel?.ButtonOrderCheckMapCommand?.Execute(parameter);
            }
        }
    }
}
