/*
 * Connects the cart page's named controls to CartViewModel properties through Xamarin.Forms data
 * bindings, so their text, colours, visibility, enabled state and popup open state follow the view
 * model. Each path is resolved at runtime against the element's BindingContext. nameof ties most
 * paths to real view model member names, so renaming one of those properties breaks the build
 * instead of silently emptying the control. Several controls share the same colour or flag
 * property, so one view model change updates them all at once.
 */
namespace Draberix.Pdv.Mobile.Pages
{
    using Xamarin.Forms;
    using Draberix.Solus.Pdv.Application.ViewModels;
    using MvvmCross.Forms.Views;
    using Telerik.XamarinForms.Primitives;

    public partial class CartPage
        : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Reads every control field, so it has to run after those controls exist; a control that
        /// has not been created yet causes a NullReferenceException.
        /// </summary>
        private void SetBindings()
        {
            labelCpfAdded.SetBinding(Label.TextProperty, nameof(CartViewModel.CpfAdded));
            labelOrderMode1.SetBinding(Label.TextColorProperty, nameof(CartViewModel.OrderModeColor));
            labelOrderMode2.SetBinding(Label.TextProperty, nameof(CartViewModel.OpenOrCloseCash));
            labelOrderMode3.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.NfCeContingencySalesIsEnable));
            // This dotted path is a plain string that the compiler does not check, unlike the
            // nameof paths around it; it reads NfCeContingencySalesCount from the view model's
            // OperationState object.
            labelOrderMode4.SetBinding(Label.TextProperty, new Binding("OperationState.NfCeContingencySalesCount", BindingMode.TwoWay));
            buttonGoBack.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.IsNotReadOnly));
            labelOrderModeLabel1.SetBinding(Label.TextColorProperty, nameof(CartViewModel.OrderModeColor));
            // The three mode buttons share IsNotReadOnly and OrderModeColor, so a read-only cart
            // disables all of them together and they always show the same colour.
            buttonModePreSale.SetBinding(VisualElement.IsEnabledProperty, nameof(CartViewModel.IsNotReadOnly));
            buttonModePreSale.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.OrderModeColor));
            buttonModeFiscal.SetBinding(VisualElement.IsEnabledProperty, nameof(CartViewModel.IsNotReadOnly));
            buttonModeFiscal.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.OrderModeColor));
            buttonModeReprint.SetBinding(VisualElement.IsEnabledProperty, nameof(CartViewModel.IsNotReadOnly));
            buttonModeReprint.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.OrderModeColor));
            labelReprintMode.SetBinding(Label.TextProperty, new Binding(nameof(CartViewModel.ModeReprintText), BindingMode.TwoWay));
            labelReprintModeTitle.SetBinding(Label.TextProperty, new Binding(nameof(CartViewModel.ModeReprintText), BindingMode.TwoWay));
            orderCheckMapFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.OrderCheckMapIsVisible));
            // TwoWay means that when the popup changes IsOpen itself, the new value is written
            // back to IsPopupOpen, keeping the view model's flag in step with the screen.
            cartView.SetBinding(RadPopup.IsOpenProperty, new Binding(nameof(CartViewModel.IsPopupOpen), BindingMode.TwoWay));
            frmCartPopup.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(CartViewModel.CartViewBackColor), BindingMode.TwoWay));
            orderConfirmationFrame.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.MenuOrderCheckMapColor));
            labelMenuOrderCheckMap.SetBinding(Label.TextColorProperty, nameof(CartViewModel.MenuOrderCheckMapColor));
            // lblTransferMenu gets its visibility here and its text and colour from the bindings
            // further down; each targets a different property, so none replaces another.
            lblTransferMenu.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.MenuToFiscalModeIsEnable));
            frameBlockChange.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.MenuOrderCheckMapColor));
            frameCreateChange.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.MenuOrderCheckMapColor));
            dataGridCheckAndMap.SetBinding(VisualElement.BackgroundColorProperty, nameof(CartViewModel.MenuOrderCheckMapColor));
            orderCheckFrame.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.MenuOrderCheckIsVisible));
            popupOrderCheck.SetBinding(RadPopup.IsOpenProperty, new Binding(nameof(CartViewModel.IsOrderCheckPopupOpen), BindingMode.TwoWay));
            frmOrderCheckPopup.SetBinding(VisualElement.BackgroundColorProperty, new Binding(nameof(CartViewModel.CartViewBackColor), BindingMode.TwoWay));
            lblOrderCheckTitle.SetBinding(Label.TextProperty, new Binding(nameof(CartViewModel.OrderCheckLabel), BindingMode.TwoWay));
            // The data form and the create-change frame both follow ChangeNotExists, so they
            // always appear and disappear together.
            radDataFormCheckMap.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.ChangeNotExists));
            lblChangeNotExist.SetBinding(Label.TextColorProperty, nameof(CartViewModel.ChangeNotExistsColor));
            frmCreateChange.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.ChangeNotExists));
            lblChangeTitle.SetBinding(Label.TextColorProperty, nameof(CartViewModel.ChangeNotExistsColor));
            frameOrderCheck.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.TransferMenuIsEnabled));
            lblOrderCheck.SetBinding(Label.TextColorProperty, nameof(CartViewModel.MenuOptionsEnableColor));
            frameTransferMenu.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.TransferMenuIsEnabled));
            lblTransferMenu.SetBinding(Label.TextProperty, nameof(CartViewModel.TransferMenuText));
            lblTransferMenu.SetBinding(Label.TextColorProperty, nameof(CartViewModel.MenuOptionsEnableColor));
            lblBlockChange.SetBinding(VisualElement.IsEnabledProperty, nameof(CartViewModel.MenuOptionsEnable));
            // frameBlockChange also gets its background colour and its visibility from separate
            // bindings; it can be shown but disabled when ChangeBlock is true and
            // MenuOptionsEnable is false.
            frameBlockChange.SetBinding(VisualElement.IsEnabledProperty, nameof(CartViewModel.MenuOptionsEnable));
            lblBlockChange.SetBinding(Label.TextColorProperty, nameof(CartViewModel.MenuOptionsEnableColor));
            frameBlockChange.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.ChangeBlock));
            // Both hyperlinks follow OrderCheckLinkIsEnable, so they always show together;
            // hyperlink1 repeats the same OrderCheckLabel text as the order check popup title.
            hyperlink1.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.OrderCheckLinkIsEnable));
            hyperlink2.SetBinding(VisualElement.IsVisibleProperty, nameof(CartViewModel.OrderCheckLinkIsEnable));
            hyperlink2.SetBinding(Label.TextProperty, nameof(CartViewModel.OrderCheckLink));
            hyperlink1.SetBinding(Label.TextProperty, nameof(CartViewModel.OrderCheckLabel));
        }
    }
}
