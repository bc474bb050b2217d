/*
 * Static accessor functions that read and write CartViewModel state, each following a path of one
 * or two steps from the view model to a property. Getters return a tuple whose second item is true
 * only when every step of the path was non-null, and a default tuple otherwise. This lets a
 * missing view model be told apart from a property that really holds its default value. Setters
 * follow the same path and do nothing when a step is null. Members that share a name and differ
 * only in the trailing number have identical bodies and reach the same property.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross.Commands;
using MvvmCross.Forms.Views;
using System.Collections.Generic;

namespace Draberix.Pdv.Mobile.Pages
{
    public partial class CartPage : MvxContentPage<CartViewModel>
    {
        /// <summary>
        /// Example: a view model whose ProductNoteGridIsVisible is false yields (false, true),
        /// while a null view model yields (false, false); only the second item separates the two
        /// cases.
        /// </summary>
        private static (bool, bool) GetProductNoteGridIsVisible1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.ProductNoteGridIsVisible, true);
        }

        /// <summary>
        /// Returns the view model unchanged as the root object of the path; for a one-step path it
        /// is also the object that owns the property.
        /// </summary>
        private static object ProductNoteGridIsVisible1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Two-step path: view model, then ItemCartModelSelected, then ProductNotes. A null view
        /// model or no selected cart item both give (null, false), while a selected item whose list
        /// is null gives (null, true).
        /// </summary>
        private static (List<ProductNote>, bool) GetProductNotes1(CartViewModel viewModel)
        {
            // target holds the last step of the path: the assignment inside the condition sets it
            // to the selected cart item, and ProductNotes is read from it.
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((List<ProductNote>, bool)) : (target.ProductNotes, true);
        }

        /// <summary>
        /// Writes the list into the selected cart item, not into the view model; with no view model
        /// or no selected item the value is dropped without an exception.
        /// </summary>
        private static void SetProductNotes1(CartViewModel viewModel, List<ProductNote> value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductNotes = value;
        }

        /// <summary>
        /// Root of the ProductNotes path; the Parent method below supplies the step between this
        /// root and the property.
        /// </summary>
        private static object ProductNotes1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Returns the intermediate object that owns ProductNotes, or null when no cart item is
        /// selected. It reads viewModel without a null test, so it needs a non-null view model,
        /// unlike the getter and setter.
        /// </summary>
        private static object ProductNotes1Parent(CartViewModel viewModel)
        {
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// One-step getter: the selected note is held on the view model itself, so only a null view
        /// model produces the false flag.
        /// </summary>
        private static (ProductNote, bool) GetProductNoteSelected1(CartViewModel viewModel)
        {
            return viewModel == null ? default((ProductNote, bool)) : (viewModel.ProductNoteSelected, true);
        }

        /// <summary>
        /// Assigns straight to the view model property; any change notification or side effect
        /// comes from that property's own setter.
        /// </summary>
        private static void SetProductNoteSelected1(CartViewModel viewModel, ProductNote value)
        {
            if (viewModel != null)
                viewModel.ProductNoteSelected = value;
        }

        private static object ProductNoteSelected1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Commands have no setter here, so only the command instance can be fetched. A present
        /// view model with a null command still gives (null, true).
        /// </summary>
        private static (MvxAsyncCommand, bool) GetConfirmAddOrRemoveItemCommand1(CartViewModel viewModel)
        {
            return viewModel == null ? default((MvxAsyncCommand, bool)) : (viewModel.ConfirmAddOrRemoveItemCommand, true);
        }

        private static object ConfirmAddOrRemoveItemCommand1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Read-only accessor; the variant numbered 2 further down reads the same property and also
        /// has a setter, so only that one can write AddOrRemoveItemOk.
        /// </summary>
        private static (bool, bool) GetAddOrRemoveItemOk1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.AddOrRemoveItemOk, true);
        }

        private static object AddOrRemoveItemOk1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// One-step read of DigitQuantityItemCart with no setter; null view model gives (false,
        /// false).
        /// </summary>
        private static (bool, bool) GetDigitQuantityItemCart1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.DigitQuantityItemCart, true);
        }

        private static object DigitQuantityItemCart1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Same body as GetDigitQuantityItemCart1; editing one copy without the other makes the two
        /// uses of DigitQuantityItemCart behave differently.
        /// </summary>
        private static (bool, bool) GetDigitQuantityItemCart2(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.DigitQuantityItemCart, true);
        }

        private static object DigitQuantityItemCart2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Reads ProductName from the selected cart item; (null, false) when no item is selected.
        /// GetProductName2 repeats this path exactly.
        /// </summary>
        private static (string, bool) GetProductName1(CartViewModel viewModel)
        {
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((string, bool)) : (target.ProductName, true);
        }

        /// <summary>
        /// Renames the selected cart item itself, so the change is visible wherever that same item
        /// object is shown.
        /// </summary>
        private static void SetProductName1(CartViewModel viewModel, string value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductName = value;
        }

        private static object ProductName1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Needs a non-null view model; returns the selected cart item that owns ProductName, or
        /// null.
        /// </summary>
        private static object ProductName1Parent(CartViewModel viewModel)
        {
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// Read-only access to GoBackCommand; GetGoBackCommand2 returns the same command.
        /// </summary>
        private static (MvxAsyncCommand, bool) GetGoBackCommand1(CartViewModel viewModel)
        {
            return viewModel == null ? default((MvxAsyncCommand, bool)) : (viewModel.GoBackCommand, true);
        }

        private static object GoBackCommand1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Bool through the selected cart item: (false, false) when nothing is selected and (false,
        /// true) when a selected item reports that its unit cannot be fractioned.
        /// </summary>
        private static (bool, bool) GetProductUnitCanBeFractioned1(CartViewModel viewModel)
        {
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((bool, bool)) : (target.ProductUnitCanBeFractioned, true);
        }

        /// <summary>
        /// Writes to the selected item only; with no selection the value is ignored, so the getter
        /// keeps reporting (false, false).
        /// </summary>
        private static void SetProductUnitCanBeFractioned1(CartViewModel viewModel, bool value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductUnitCanBeFractioned = value;
        }

        private static object ProductUnitCanBeFractioned1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Intermediate owner of ProductUnitCanBeFractioned; needs a non-null view model.
        /// </summary>
        private static object ProductUnitCanBeFractioned1Parent(CartViewModel viewModel)
        {
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// Second copy of the ProductUnitCanBeFractioned path, with the same null handling as the
        /// first.
        /// </summary>
        private static (bool, bool) GetProductUnitCanBeFractioned2(CartViewModel viewModel)
        {
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((bool, bool)) : (target.ProductUnitCanBeFractioned, true);
        }

        private static void SetProductUnitCanBeFractioned2(CartViewModel viewModel, bool value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductUnitCanBeFractioned = value;
        }

        private static object ProductUnitCanBeFractioned2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        private static object ProductUnitCanBeFractioned2Parent(CartViewModel viewModel)
        {
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// One-step read-only accessor; null view model gives (false, false).
        /// </summary>
        private static (bool, bool) GetAddSellPriceItemCart1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.AddSellPriceItemCart, true);
        }

        private static object AddSellPriceItemCart1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Second copy of the ProductName path through the selected cart item.
        /// </summary>
        private static (string, bool) GetProductName2(CartViewModel viewModel)
        {
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((string, bool)) : (target.ProductName, true);
        }

        private static void SetProductName2(CartViewModel viewModel, string value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductName = value;
        }

        private static object ProductName2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        private static object ProductName2Parent(CartViewModel viewModel)
        {
            // Needs a non-null view model; returns null when no cart item is selected.
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// Second read-only accessor for GoBackCommand.
        /// </summary>
        private static (MvxAsyncCommand, bool) GetGoBackCommand2(CartViewModel viewModel)
        {
            return viewModel == null ? default((MvxAsyncCommand, bool)) : (viewModel.GoBackCommand, true);
        }

        private static object GoBackCommand2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Example: with a null view model the getter reports (0, false) and the setter discards
        /// the value, so a typed 12.5 is lost until a view model is present.
        /// </summary>
        private static (double, bool) GetAddSellPriceTypValue1(CartViewModel viewModel)
        {
            return viewModel == null ? default((double, bool)) : (viewModel.AddSellPriceTypValue, true);
        }

        private static void SetAddSellPriceTypValue1(CartViewModel viewModel, double value)
        {
            if (viewModel != null)
                viewModel.AddSellPriceTypValue = value;
        }

        private static object AddSellPriceTypValue1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// String on the view model itself; (null, false) means no view model, while (null, true)
        /// means the view model holds no text.
        /// </summary>
        private static (string, bool) GetItemObservation1(CartViewModel viewModel)
        {
            return viewModel == null ? default((string, bool)) : (viewModel.ItemObservation, true);
        }

        /// <summary>
        /// Stores the text on the view model, not on the selected cart item.
        /// </summary>
        private static void SetItemObservation1(CartViewModel viewModel, string value)
        {
            if (viewModel != null)
                viewModel.ItemObservation = value;
        }

        private static object ItemObservation1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Second copy of the ProductNoteGridIsVisible read.
        /// </summary>
        private static (bool, bool) GetProductNoteGridIsVisible2(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.ProductNoteGridIsVisible, true);
        }

        private static object ProductNoteGridIsVisible2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Getter and setter deal with the whole collection: the setter replaces the view model's
        /// collection reference instead of changing its items.
        /// </summary>
        private static (CustomObservableCollection<ProductNoteTypeObject>, bool) GetProductNoteTypeObserver1(CartViewModel viewModel)
        {
            return viewModel == null ? default((CustomObservableCollection<ProductNoteTypeObject>, bool)) : (viewModel.ProductNoteTypeObserver, true);
        }

        private static void SetProductNoteTypeObserver1(CartViewModel viewModel, CustomObservableCollection<ProductNoteTypeObject> value)
        {
            if (viewModel != null)
                viewModel.ProductNoteTypeObserver = value;
        }

        private static object ProductNoteTypeObserver1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Reads the selected note type; (null, true) when the view model is present but nothing is
        /// selected.
        /// </summary>
        private static (ProductNoteTypeObject, bool) GetProductNoteTypeObjectSelected1(CartViewModel viewModel)
        {
            return viewModel == null ? default((ProductNoteTypeObject, bool)) : (viewModel.ProductNoteTypeObjectSelected, true);
        }

        /// <summary>
        /// Assigning null here clears the selection on the view model.
        /// </summary>
        private static void SetProductNoteTypeObjectSelected1(CartViewModel viewModel, ProductNoteTypeObject value)
        {
            if (viewModel != null)
                viewModel.ProductNoteTypeObjectSelected = value;
        }

        private static object ProductNoteTypeObjectSelected1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Third copy of the ProductNoteGridIsVisible read.
        /// </summary>
        private static (bool, bool) GetProductNoteGridIsVisible3(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.ProductNoteGridIsVisible, true);
        }

        private static object ProductNoteGridIsVisible3Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Second copy of the ProductNotes path through the selected cart item.
        /// </summary>
        private static (List<ProductNote>, bool) GetProductNotes2(CartViewModel viewModel)
        {
            CartModel target;
            return viewModel == null || (target = viewModel.ItemCartModelSelected) == null ? default((List<ProductNote>, bool)) : (target.ProductNotes, true);
        }

        /// <summary>
        /// Replaces the selected item's list; ignored when nothing is selected.
        /// </summary>
        private static void SetProductNotes2(CartViewModel viewModel, List<ProductNote> value)
        {
            CartModel target;
            if (viewModel != null && (target = viewModel.ItemCartModelSelected) != null)
                target.ProductNotes = value;
        }

        private static object ProductNotes2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Needs a non-null view model; returns null when no cart item is selected.
        /// </summary>
        private static object ProductNotes2Parent(CartViewModel viewModel)
        {
            return viewModel.ItemCartModelSelected;
        }

        /// <summary>
        /// Second copy of the ProductNoteSelected read, one step from the view model.
        /// </summary>
        private static (ProductNote, bool) GetProductNoteSelected2(CartViewModel viewModel)
        {
            return viewModel == null ? default((ProductNote, bool)) : (viewModel.ProductNoteSelected, true);
        }

        private static void SetProductNoteSelected2(CartViewModel viewModel, ProductNote value)
        {
            if (viewModel != null)
                viewModel.ProductNoteSelected = value;
        }

        private static object ProductNoteSelected2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Second read-only accessor for ConfirmAddOrRemoveItemCommand.
        /// </summary>
        private static (MvxAsyncCommand, bool) GetConfirmAddOrRemoveItemCommand2(CartViewModel viewModel)
        {
            return viewModel == null ? default((MvxAsyncCommand, bool)) : (viewModel.ConfirmAddOrRemoveItemCommand, true);
        }

        private static object ConfirmAddOrRemoveItemCommand2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        private static (bool, bool) GetAddOrRemoveItemOk2(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.AddOrRemoveItemOk, true);
        }

        /// <summary>
        /// Unlike variant 1, this pair can write AddOrRemoveItemOk back to the view model.
        /// </summary>
        private static void SetAddOrRemoveItemOk2(CartViewModel viewModel, bool value)
        {
            if (viewModel != null)
                viewModel.AddOrRemoveItemOk = value;
        }

        private static object AddOrRemoveItemOk2Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// One-step read-only accessor for ComboGrid.
        /// </summary>
        private static (bool, bool) GetComboGrid1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.ComboGrid, true);
        }

        private static object ComboGrid1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// CancelCommand is typed MvxCommand rather than MvxAsyncCommand, so the tuple type differs
        /// from the other command getters.
        /// </summary>
        private static (MvxCommand, bool) GetCancelCommand1(CartViewModel viewModel)
        {
            return viewModel == null ? default((MvxCommand, bool)) : (viewModel.CancelCommand, true);
        }

        private static object CancelCommand1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Returns the view model's combo step collection; there is no setter, so it cannot be
        /// replaced through these accessors.
        /// </summary>
        private static (CustomObservableCollection<ProductComboStep>, bool) GetComboSteps1(CartViewModel viewModel)
        {
            return viewModel == null ? default((CustomObservableCollection<ProductComboStep>, bool)) : (viewModel.ComboSteps, true);
        }

        private static object ComboSteps1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// One-step read-only accessor for ComboIsSelected.
        /// </summary>
        private static (bool, bool) GetComboIsSelected1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.ComboIsSelected, true);
        }

        private static object ComboIsSelected1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Two-step path rooted at CurrentProductComboStep instead of the selected cart item: with
        /// no current step the result is (null, false).
        /// </summary>
        private static (string, bool) GetComboStepName1(CartViewModel viewModel)
        {
            ProductComboStep target;
            return viewModel == null || (target = viewModel.CurrentProductComboStep) == null ? default((string, bool)) : (target.Name, true);
        }

        /// <summary>
        /// Renames the current combo step object; ignored when the view model or the current step
        /// is null.
        /// </summary>
        private static void SetComboStepName1(CartViewModel viewModel, string value)
        {
            ProductComboStep target;
            if (viewModel != null && (target = viewModel.CurrentProductComboStep) != null)
                target.Name = value;
        }

        private static object ComboStepName1Source(CartViewModel viewModel)
        {
            return viewModel;
        }

        /// <summary>
        /// Needs a non-null view model; returns the current combo step that owns Name, or null.
        /// </summary>
        private static object ComboStepName1Parent(CartViewModel viewModel)
        {
            return viewModel.CurrentProductComboStep;
        }

        /// <summary>
        /// One-step read-only accessor; null view model gives (false, false).
        /// </summary>
        private static (bool, bool) GetQuantityItemStepCombo1(CartViewModel viewModel)
        {
            return viewModel == null ? default((bool, bool)) : (viewModel.QuantityItemStepCombo, true);
        }

        private static object QuantityItemStepCombo1Source(CartViewModel viewModel)
        {
            return viewModel;
        }
    }
}
