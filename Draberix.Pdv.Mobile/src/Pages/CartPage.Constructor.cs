/*
 * Sets up the cart page once it is built: it creates the XAML components, applies bindings, hides
 * every overlay form so the page opens without one, and gives each list a row template. Lists
 * whose events differ from the handlers' argument types are connected through adapters that
 * rebuild the expected arguments from the list's own event data. The order matters: SetBindings,
 * SetTemplates, SetAdaptedHandlers and the visibility settings all use named elements, which
 * InitializeComponent assigns, so they must run after it.
 */
using Draberix.Pdv.Mobile.MvvmCrossBindings.Converters;
using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using System.Linq;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        public CartPage()
            : base()
        {
            Initialize();
            this.InitializeComponent();
            SetBindings();
            // The quantity entry header appears only when the current parameters allow free
            // quantity entry.
            DigitQuantityHead.IsVisible = Variables.CurrentParameters.KCA_CONTROLA_QTD_TIPO_LIVRE;
            // OnAttachedAsync is started here without being awaited, so the handler returns before
            // that work finishes.
            BindingContextChanged += (sender, args) =>
            {
                OnAttachedAsync();
            };

            // A binding context change also runs OnAppearing, on top of the Appearing subscription
            // below, so it can run more than once for a single display of the page.
            this.BindingContextChanged += (sender, e) => OnAppearing();
            btnCloseOrder.Clicked += (sender, args) =>
            {
                // Each tap flips the payment panel, so a second tap closes what the first one
                // opened.
                stackPayment.IsVisible = !stackPayment.IsVisible;
            };
            NavigationPage.SetHasNavigationBar(this, false);
            LayoutChanged += (sender, e) => OnLayoutChanged();
            Appearing += OnAppearing;
            SetTemplates();
            SetAdaptedHandlers();

            this.CustomIconButtonControl.Padding = new Thickness(0, 0, 0, 0);
            // All of these forms start hidden and are shown later, one at a time, by the page's
            // other code.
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
            // The item selected in LVOrderCheck becomes LVBillPayments' whole items source, so
            // choosing another order check swaps the payment list.
            LVBillPayments.SetBinding(Telerik.XamarinForms.DataControls.RadListView.ItemsSourceProperty, new Binding(nameof(LVOrderCheck.SelectedItem), source: LVOrderCheck));

            // The command ignores its parameter and always starts a new order check.
            CustomIconButtonControl.Command = new RelayCommand((obj) => AddNewItem());
            CustomIconButtonControl.CommandParameter = "Btn Add New OrderCheck";

            // ViewModel is read on each tap, not here, because the view model is assigned after
            // the constructor.
            BtnFechar.Command = new RelayCommand((obj) => this.ViewModel.OnEventOpenCloseMenu());

            #region Binding Label's

            // The view model is assigned after the constructor, so these texts are bound.
            CustomEntryText1.SetBinding(Entry.TextProperty, nameof(CartViewModel.MensagemPadrao));
            BtnAddMoeda.SetBinding(Button.TextProperty, nameof(CartViewModel.BtnAddMoedaDescription));
            #endregion

        }

        /// <summary>
        /// A new order check starts by asking for its code.
        /// </summary>
        private void AddNewItem()
        {
            // Runs the view model's code-entry command without a parameter.
            ViewModel.DigitCodeCommand.Execute();
        }

        /// <summary>
        /// Gives each list the row template built in code for it; the template classes find the
        /// page's named elements and resources through parentValues.
        /// </summary>
        private void SetTemplates()
        {
            // Each template object gets its list and this page as parentValues, and
            // LoadDataTemplate is used as the factory that DataTemplate calls for every row it
            // creates. One template object therefore serves all rows of its list.
            ListMarketingClassification.ItemTemplate = new DataTemplate(new MarketingClassificationTemplate { parentValues = new object[] { ListMarketingClassification, this }, root = this }.LoadDataTemplate);
            ListProducts.ItemTemplate = new DataTemplate(new ProductTemplate { parentValues = new object[] { ListProducts, this }, root = this }.LoadDataTemplate);
            ListCart.ItemTemplate = new DataTemplate(new CartItemTemplate { parentValues = new object[] { ListCart, this }, root = this }.LoadDataTemplate);
            ListComboCart.ItemTemplate = new DataTemplate(new ComboCartItemTemplate { parentValues = new object[] { ListComboCart, this }, root = this }.LoadDataTemplate);
            ListOrderCheckLinked.ItemTemplate = new DataTemplate(new LinkedOrderCheckTemplate { parentValues = new object[] { ListOrderCheckLinked, this }, root = this }.LoadDataTemplate);
            OrderCheckDestinationCollection.ItemTemplate = new DataTemplate(new OrderCheckDestinationTemplate { parentValues = new object[] { OrderCheckDestinationCollection, this }, root = this }.LoadDataTemplate);
            ListOrderCheckSource.ItemTemplate = new DataTemplate(new OrderCheckSourceTemplate { parentValues = new object[] { ListOrderCheckSource, this }, root = this }.LoadDataTemplate);
            ListServiceCharges.ItemTemplate = new DataTemplate(new ServiceChargeTemplate { parentValues = new object[] { ListServiceCharges, this }, root = this }.LoadDataTemplate);
            ListReportedPaymentForms.ItemTemplate = new DataTemplate(new PaymentFormTemplate { parentValues = new object[] { ListReportedPaymentForms, this }, root = this }.LoadDataTemplate);
            ListPaymentTerms.ItemTemplate = new DataTemplate(new PaymentTermTemplate { parentValues = new object[] { ListPaymentTerms, this }, root = this }.LoadDataTemplate);
            // The remaining templates come from factory methods of this page rather than from
            // separate template classes.
            PaymentGroupList.ItemTemplate = new DataTemplate(LoadPaymentGroupDataTemplate);
            ListPaymentForms.ItemTemplate = CreatePaymentFormTemplate();
            ListPayments.ItemTemplate = CreatePaymentItemTemplate();
            ListMoneyChangeSuggestions.ItemTemplate = CreatePaymentTypedValueTemplate();
            ListProductNotes.ItemTemplate = CreateProductNoteTemplate();
            itemWithObservationType.ItemTemplate = CreateProductNoteTypeTemplate();
            ListComboSteps.ItemTemplate = CreateComboStepTemplate();
            ListProductsComboStep.ItemTemplate = CreateComboStepProductTemplate();
            ListAlterComboStep.ItemTemplate = CreateAlterComboStepItemTemplate();
            ListAlterStepComboCart.ItemTemplate = CreateComboStepItemTemplate();
            TelerikListView.ItemTemplate = CreateSaleTemplate();
            CollectionRemotePrintList.ItemTemplate = CreateRemotePrinterItemTemplate();
            ListOrders.ItemTemplate = new DataTemplate(CreateOrderCheckCell);
            ListOrderCheckItemsSource.ItemTemplate = CreateOrderCheckItemTemplate();
            ListOrderCheckItemsDestination.ItemTemplate = CreateOrderCheckDestinationItemTemplate();
            ListOrderCheckItemValues.ItemTemplate = CreateOrderCheckItemValueTemplate();
            CollectionCartItemsOrdercheckMap.ItemTemplate = new DataTemplate(CreateCartItemView);
        }

        /// <summary>
        /// The handlers whose event arguments are those of controls the page shows with other
        /// lists, given the arguments built from these lists' own events.
        /// </summary>
        private void SetAdaptedHandlers()
        {
            // The tapped item is handed on as the Data of a TapEventArgs.
            listViewCartItems.ItemTapped += (sender, e) => listViewCartItems_ItemTapped(sender, new Models.TapEventArgs { Data = e.Item });
            // The added and removed items are set differences between the two selections. For
            // example, previous {A} and current {B} give added {B} and removed {A}, while an
            // unchanged selection gives two empty lists.
            LVOrderCheck.SelectionChanged += (sender, e) => LVOrderCheck_SelectionChanged(sender, new Telerik.XamarinForms.Primitives.ListView.ListViewSelectionChangedEventArgs
            {
                AddedItems = e.CurrentSelection.Except(e.PreviousSelection).ToList(),
                RemovedItems = e.PreviousSelection.Except(e.CurrentSelection).ToList()
            });
            // Only the first selected item is passed on (null when the selection is empty), and it
            // is always marked IsSelected, even when the selection was cleared.
            PaymentLegend.SelectionChanged += (sender, e) => OnSelectionChanged(sender, new Telerik.XamarinForms.DataControls.LegendSelectionChangedEventArgs
            {
                SelectedDataPoint = new Telerik.XamarinForms.DataControls.LegendDataPoint { DataItem = e.CurrentSelection.FirstOrDefault(), IsSelected = true }
            });
            // The changing handler runs first and may set Cancel. Navigation to the combo step
            // happens only if it did not, and only when an item is selected, so an index of -1
            // does nothing.
            Picker.SelectedIndexChanged += (sender, e) =>
            {
                var changing = new Telerik.XamarinForms.DataControls.Primitives.SelectionChangingEventArgs();
                Picker_SelectionChanging(sender, changing);
                if (!changing.Cancel && Picker.SelectedItem != null)
                    ViewModel.GoToComboStepCommand.Execute(Picker.SelectedItem);
            };
        }

        /// <summary>
        /// Both the newly selected and the deselected order check toggle the details panel. Going
        /// from none to A toggles it once and shows it, while switching from A to B toggles it
        /// twice and leaves it as it was.
        /// </summary>
        private void LVOrderCheck_SelectionChanged(object sender, Telerik.XamarinForms.Primitives.ListView.ListViewSelectionChangedEventArgs e)
        {
            DisplayCellDetails(e.AddedItems?.OfType<OrderCheckMapModel>().FirstOrDefault());
            DisplayCellDetails(e.RemovedItems?.OfType<OrderCheckMapModel>().FirstOrDefault());
        }

        /// <summary>
        /// A null order check, meaning nothing was added or removed, leaves the details panel
        /// untouched. Any other value flips it.
        /// </summary>
        private void DisplayCellDetails(OrderCheckMapModel orderCheck)
        {
            if (orderCheck != null)
            {
                orderCheckDetails.IsVisible = !orderCheckDetails.IsVisible;
            }
        }
    }
}
