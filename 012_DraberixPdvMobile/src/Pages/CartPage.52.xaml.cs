using Draberix.Pdv.Mobile.MvvmCrossBindings.Converters;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
using System.Linq;
using Telerik.XamarinForms.Primitives.Expander;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentationAttribute(WrapInNavigationPage = false)]
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public CartPage()
        {
            this.InitializeComponent();

            this.CustomIconButtonControl.Padding = new Thickness(0, 0, 0, 0);
            DisplayCardFormControl.IsVisible = false;
            DisplayDebitCardFormControl.IsVisible = false;
            DisplayCheckFormControl.IsVisible = false;
            DisplayChequeFormControl.IsVisible = false;
            DisplayBilletFormControl.IsVisible = false;
            DisplayExternalFormControl.IsVisible = false;
            DisplayVoucherFormControl.IsVisible = false;
            PaymentForm.IsVisible = false;
            MoneyPage.IsVisible = false;
            DeliveryOrderForm.IsVisible = false;
            ClientForm.IsVisible = false;
            DeliveryForm1.IsVisible = false;
            DeliveryForm2.IsVisible = false;
            CancelOrderForm.IsVisible = false;
            DiscountForm.IsVisible = false;
            DiscountItemForm.IsVisible = false;
            AcceptOrderForm.IsVisible = false;
            AddTipForm.IsVisible = false;
            TransferTableForm.IsVisible = false;
            LVBillPayments.ItemsSource = LVOrderCheck.SelectedItem;

            CustomIconButtonControl.Command = new RelayCommand((obj) => AddNewItem());
            CustomIconButtonControl.CommandParameter = "Btn Add New OrderCheck";

            // The view model is read when the button is pressed, not here, so it may still be
            // unset during construction.
            BtnFechar.Command = new RelayCommand((obj) => this.ViewModel.OnEventOpenCloseMenu());

            #region Binding Label's

            // The view model may not be assigned yet in the constructor. These texts are copied
            // once, not bound.
            if (this.ViewModel != null)
            {
                CustomEntryText1.Text = this.ViewModel.MensagemPadrao;
                BtnAddMoeda.Text = this.ViewModel.BtnAddMoedaDescription;
            }
            #endregion

        }

        private void XkListView_SelectionChanged(object sender, Telerik.XamarinForms.Primitives.ListView.ListViewSelectionChangedEventArgs e)
        {
            // Each toggle flips the details panel, so the net effect depends on both lists.
            // Selecting a first check (added A, none removed) shows it. Switching from A to B
            // flips twice and leaves it shown. Deselecting A flips once and hides it.
            DisplayCellDetails(e.AddedItems?.OfType<OrderCheckMapModel>().FirstOrDefault());
            DisplayCellDetails(e.RemovedItems?.OfType<OrderCheckMapModel>().FirstOrDefault());
        }

        private void DisplayCellDetails(OrderCheckMapModel orderCheck)
        {
            // Null means no check was in that list, so nothing is flipped.
            if (orderCheck != null)
            {
                orderCheckDetails.IsVisible = !orderCheckDetails.IsVisible;
            }
        }
    }
}
