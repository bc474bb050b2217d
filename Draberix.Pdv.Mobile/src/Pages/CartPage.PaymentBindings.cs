/*
 * Supplies the cart page with factory methods for Xamarin.Forms bindings to the payment, payment
 * term and confirmation properties of CartViewModel. Each call returns a new Binding that sets
 * only a path, so it resolves against the BindingContext the target element holds when the binding
 * is applied. Paths built with nameof follow view model renames at compile time, but the dotted
 * string paths do not.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Views;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        private static Binding GoBackCommandBinding()
        {
            return new Binding(nameof(CartViewModel.GoBackCommand));
        }

        private static Binding SelectedPaymentFormNameBinding()
        {
            // The compiler does not check this string path, so renaming SelectPaymentForm or its
            // Name property leaves the binding unresolved at runtime instead of failing the build.
            return new Binding("SelectPaymentForm.Name");
        }

        private static Binding ConfirmButtonTextBinding()
        {
            return new Binding(nameof(CartViewModel.ConfirmButtonText));
        }

        private static Binding PaymentChosenBinding()
        {
            return new Binding(nameof(CartViewModel.PaymentChosen));
        }

        private static Binding SelectedPaymentFormGroupNameBinding()
        {
            // The nested path takes Name from the current value of
            // CurrentSelectedPaymentFormGroup, so the path cannot resolve while that group is
            // null.
            return new Binding("CurrentSelectedPaymentFormGroup.Name");
        }

        private static Binding PaymentFormsBinding()
        {
            return new Binding(nameof(CartViewModel.PaymentForms));
        }

        private static Binding ClearCommandBinding()
        {
            return new Binding(nameof(CartViewModel.ClearCommand));
        }

        private static Binding TextSelectColorBinding()
        {
            return new Binding(nameof(CartViewModel.TextSelectColor));
        }

        private static Binding PaymentValueBinding()
        {
            return new Binding(nameof(CartViewModel.PaymentTypValue));
        }

        private static Binding PaymentEditIsVisibleBinding()
        {
            return new Binding(nameof(CartViewModel.PaymentEditIsVisible));
        }

        private static Binding ConfirmOperationEnabledBinding()
        {
            return new Binding(nameof(CartViewModel.ConfirmOperationEnabled));
        }

        private static Binding ConfirmOperationCommandBinding()
        {
            return new Binding(nameof(CartViewModel.ConfirmOperationCommand));
        }

        private static Binding ChoosePaymentTermIsVisibleBinding()
        {
            return new Binding(nameof(CartViewModel.ChoosePaymentTermIsVisible));
        }

        private static Binding SelectedPaymentFormTermsBinding()
        {
            // The term list comes from the selected payment form, so it cannot resolve until
            // SelectPaymentForm holds a form.
            return new Binding("SelectPaymentForm.Terms");
        }

        private static Binding SelectedPaymentTermBinding()
        {
            return new Binding(nameof(CartViewModel.SelectPaymentTerm));
        }

        private static Binding SelectedPaymentTermNameBinding()
        {
            // Like the other string paths, a rename of SelectPaymentTerm or PaymentTermName is not
            // caught when the code is compiled.
            return new Binding("SelectPaymentTerm.PaymentTermName");
        }

        private static Binding PaymentTermChosenBinding()
        {
            return new Binding(nameof(CartViewModel.PaymentTermChosen));
        }
    }
}
