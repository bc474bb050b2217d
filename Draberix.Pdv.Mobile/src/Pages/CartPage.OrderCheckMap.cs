/*
 * Connects the cart page to its view model: once attached, default texts and the summary's binding
 * are set, and two release handlers pass the sender's command parameter to view model commands.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using System.Threading.Tasks;
    using Draberix.Pdv.Mobile.Controls;
    using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
    using MvvmCross.Forms.Presenters.Attributes;
    using Telerik.XamarinForms.Primitives;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class CartPage 
    {
        /// <summary>
        /// The view model is attached after the constructor ran: what the page takes from it once
        /// is taken now.
        /// </summary>
        private Task OnAttachedAsync()
        {
            if (this.ViewModel != null)
            {
                CustomEntryText1.Text = this.ViewModel.MensagemPadrao;
                BtnAddMoeda.Text = this.ViewModel.BtnAddMoedaDescription;
                // The summary binds to a wrapper around this view model, not to the page's own
                // context.
                ResumoOrder.BindingContext = new Models.ViewModels.CartViewModel(this.ViewModel);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// An operator is signed in.
        /// </summary>
        private bool IsDealerAuthorized => this.ViewModel?.OperationState.Operator != null;

        private void OrderCheckMapViewStatus_OnReleased(object sender, System.EventArgs e)
        {
            // The sender must derive from Control, or the cast throws.
            var parameter = ((Control)sender).CommandParameter;
            this.ViewModel?.OrderCheckMapViewStatusCommand?.Execute(parameter);
        }

        private async void ButtonOrderCheckMap_OnReleasedFade(object sender, System.EventArgs e)
        {
            // Dims to 0.75 and back, 100 ms each, so the command runs about 200 ms after release.
            await this.FadeTo(0.75, 100);
            await this.FadeTo(1, 100);

            // Without a signed-in operator the tap still fades but runs no command.
            if (this.IsDealerAuthorized)
            {
                var parameter = ((Button)sender).CommandParameter;
                this.ViewModel?.ButtonOrderCheckMapCommand?.Execute(parameter);
            }
        }
    }
}
