/*
 * The cart screen's view model. It lists the cached products of a root marketing classification
 * and opens a chosen product, or an existing line, in an editing panel. There the quantity is
 * typed or read from the scale, a price is typed when the product has none, notes are toggled and
 * combo steps are filled. Confirming validates everything before it touches the line, adds new
 * lines to cart with the next ItemId, and recomputes the totals and the best promotion per
 * product. TypedValue is one input shared by several modes; ConfirmOperation sends it to whichever
 * mode is active, so which flags are set decides what a typed number means.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Balance.Application.Enums;
using Draberix.Balance.Application.Models;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Draberix.Solus.Pdv.Application.Balance;
using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// The cart: the products of the loaded cache by marketing classification, the line being
    /// added or changed (quantity, typed price, notes, observation, combo steps), the lines, their
    /// total and promotions. Payment, cashier and order checks are in the other partial files.
    /// </summary>
    public partial class CartViewModel : BaseViewModel
    {
        /// <summary>
        /// The two note kinds. OpenItem groups a line's notes by this text, so these two values
        /// become the kinds listed in ProductNoteTypeObserver.
        /// </summary>
        private const string RequiredNote = "Obrigatória";
        private const string OptionalNote = "Opcional";
        /// <summary>
        /// Each kind always gets the same colour in SelectProduct, so the colour OpenItem takes
        /// from a group's first note holds for the whole group.
        /// </summary>
        private static readonly Color RequiredNoteColor = Color.FromHex("#DE1E25");
        private static readonly Color OptionalNoteColor = Color.FromHex("#4267B2");

        private readonly PosCache _cache;
        private readonly IErpApiService _api;
        private readonly IMvxNavigationService _navigation;
        /// <summary>
        /// Filled by StepsOf on the first request for a product id and reused afterwards, so the
        /// same step objects come back each time that product is opened.
        /// </summary>
        private readonly Dictionary<Guid, ProductComboStep[]> _stepsByProduct = new Dictionary<Guid, ProductComboStep[]>();
        /// <summary>
        /// Numbering for new lines: ConfirmAddOrRemoveItem pre-increments it, so from 0 the first
        /// line gets ItemId 1 and the third gets 3; CompleteSale sets it back to 0.
        /// </summary>
        private int _lastItemId;
        private ObservableCollection<MarketingClassificationModel> _marketingClassifications = new ObservableCollection<MarketingClassificationModel>();
        private ObservableCollection<CartItemModel> _products = new ObservableCollection<CartItemModel>();
        private CartModel _itemCartModelSelected;
        private string _typedValue;
        private bool _confirmOperationEnabled;
        private bool _digitQuantityItemCart;
        private bool _addSellPriceItemCart;
        /// <summary>
        /// The price typed for a product with no price of its own; it is used only while
        /// AddSellPriceItemCart is true.
        /// </summary>
        private double _addSellPriceTypValue;
        private string _itemObservation;
        private bool _productNoteGridIsVisible;
        private ProductNoteTypeObject _productNoteTypeObjectSelected;
        private CustomObservableCollection<ProductNoteTypeObject> _productNoteTypeObserver = new CustomObservableCollection<ProductNoteTypeObject>();
        private bool _addOrRemoveItemOk;
        private bool _addRemoveItemCart;
        private bool _comboGrid;
        private bool _comboIsSelected;
        private CustomObservableCollection<ProductComboStep> _comboSteps = new CustomObservableCollection<ProductComboStep>();
        private ProductComboStep _currentProductComboStep;
        private double _totalValue;
        private double _totalDiscount;
        private string _alertMessage;
        private bool _alertMessageIsVisible;
        private bool _menuIsOpen;
        private bool _isPopupOpen;
        private bool _isOrderCheckPopupOpen;
        private int _moreItens;
        private bool _showLoadMore;

        /// <summary>
        /// Commands are created here and the partial initializers run last, so the payment, cashier
        /// and order-check setup finds this file's commands already created. A partial method that
        /// has no implementing declaration is removed by the compiler, together with its call.
        /// </summary>
        public CartViewModel(OperationState operationState, PosCache cache, IErpApiService api, IMvxNavigationService navigation)
        {
            OperationState = operationState;
            _cache = cache;
            _api = api;
            _navigation = navigation;
            GoToMarketingClassificationCommand = new MvxCommand<MarketingClassificationModel>(ShowProducts);
            // Replaces the list with a new empty collection instead of clearing it, so the change
            // reaches the view through the Products property notification.
            GoBackProductsCommand = new MvxAsyncCommand(() =>
            {
                Products = new ObservableCollection<CartItemModel>();
                return Task.CompletedTask;
            });
            // Appending to a null TypedValue gives just the digit, since string concatenation
            // treats null as empty: null + "5" is "5".
            AddNumberCommand = new MvxCommand<string>(digit => TypedValue += digit);
            // A separator is added only once, and an empty or null value gets a leading zero: ""
            // becomes "0,", "12" becomes "12,", while "1,5" is left as it is.
            AddCommaCommand = new MvxCommand<string>(comma =>
            {
                if (TypedValue == null || !TypedValue.Contains(comma))
                    TypedValue = (string.IsNullOrEmpty(TypedValue) ? "0" : TypedValue) + comma;
            });
            // Drops the last character. An empty value stays empty, because Math.Max keeps the
            // length at 0, and a null value stays null.
            BackspaceCommand = new MvxCommand(() => TypedValue = TypedValue?.Substring(0, Math.Max(0, TypedValue.Length - 1)));
            ClearCommand = new MvxCommand(() => TypedValue = string.Empty);
            ConfirmOperationCommand = new MvxAsyncCommand(ConfirmOperation);
            ConfirmAddOrRemoveItemCommand = new MvxAsyncCommand(ConfirmAddOrRemoveItem);
            // With no line open, Back steps back within the payment; CloseItem still runs in both
            // cases to reset the panel.
            GoBackCommand = new MvxAsyncCommand(() =>
            {
                if (ItemCartModelSelected == null)
                    GoBackInPayment();
                CloseItem();
                return Task.CompletedTask;
            });
            CancelCommand = new MvxCommand(CloseItem);
            SelectItemToCart = new MvxCommand<CartModel>(OpenCartLine);
            RemoveFromCartCommand = new MvxCommand<CartModel>(RemoveFromCart);
            GoToComboStepCommand = new MvxCommand<ProductComboStep>(step => CurrentProductComboStep = step);
            AddItemToComboCart = new MvxCommand<CartItemModel>(AddToCombo);
            // Tapping an item already chosen jumps to the step it was chosen for.
            SelectItemToComboCart = new MvxCommand<CartItemModel>(item => CurrentProductComboStep = item.Step ?? CurrentProductComboStep);
            // After a removal the step may fall below its minimum, so ComboIsSelected is
            // recomputed and confirmation is blocked again.
            RemoveFromStepComboCartCommand = new MvxCommand<CartItemModel>(item =>
            {
                ComboCart.Remove(item);
                CurrentProductComboStep = item.Step ?? CurrentProductComboStep;
                UpdateComboIsSelected();
            });
            AddItemToAlterComboCart = new MvxCommand<CartItemModel>(AddToAlteredCombo);
            // Changes a combo already in the cart directly; UpdateLine recomputes its price and
            // text and, since the line is in the cart, the totals as well.
            RemoveFromAlterStepComboCartCommand = new MvxCommand<CartItemModel>(item =>
            {
                ItemCartModelSelected?.ComboItems.Remove(item);
                UpdateLine(ItemCartModelSelected);
            });
            CloseAlertCommand = new MvxCommand(() => AlertMessageIsVisible = false);
            OperatorLoginCommand = new MvxAsyncCommand(OperatorLogin);
            GoBackOperatorCommand = new MvxCommand(() => OperatorPermissionIsVisible = false);
            InitializePayment();
            InitializeCashier();
            InitializeOrderCheck();
        }

        partial void InitializePayment();

        partial void InitializeCashier();

        partial void InitializeOrderCheck();

        public OperationState OperationState { get; }

        /// <summary>
        /// Only root classifications, those with no ParentId, are listed, in their Order. Their
        /// sub-classifications are reached through ShowProducts.
        /// </summary>
        public override Task Initialize()
        {
            MarketingClassifications = new ObservableCollection<MarketingClassificationModel>(_cache.MarketingClassifications
                .Where(c => c.ParentId == null)
                .OrderBy(c => c.Order)
                .Select(c => new MarketingClassificationModel { Id = c.Id, Name = c.Name, Classification = c }));
            return Task.CompletedTask;
        }

        #region Products

        public ObservableCollection<MarketingClassificationModel> MarketingClassifications
        {
            get => _marketingClassifications;
            private set => SetProperty(ref _marketingClassifications, value);
        }

        /// <summary>
        /// The products of the marketing classification last chosen.
        /// </summary>
        public ObservableCollection<CartItemModel> Products
        {
            get => _products;
            private set => SetProperty(ref _products, value);
        }

        public IMvxCommand GoToMarketingClassificationCommand { get; }
        public IMvxAsyncCommand GoBackProductsCommand { get; }

        /// <summary>
        /// Matches on the product's own classification or on its root classification, so choosing a
        /// root also shows the products of its sub-classifications. ShortName falls back to Name,
        /// and the tile colour falls back to a default when the classification has none.
        /// </summary>
        private void ShowProducts(MarketingClassificationModel classification)
        {
            Products = new ObservableCollection<CartItemModel>(_cache.Products
                .Where(p => p.MarketingClassificationId == classification.Id || p.RootMarketingClassificationId == classification.Id)
                .Select(p => new CartItemModel
                {
                    Product = p,
                    ProductName = p.Name,
                    ShortName = p.ShortName ?? p.Name,
                    SellPrice = p.MainPrice?.Sell,
                    ImageUrl = p.MainSmallImageUrl,
                    BackGroundColor = string.IsNullOrEmpty(classification.Classification?.BackgroundColor) ? "#4267B2" : classification.Classification.BackgroundColor
                }));
        }

        /// <summary>
        /// Opens the line of a product chosen in a list.
        /// </summary>
        public Task ProdutoSelect(ProductOrderViewModel product)
        {
            // A null product, or one without Product, does nothing.
            return product?.Product == null ? Task.CompletedTask : SelectProduct(product.Product);
        }

        /// <summary>
        /// Builds a new line that is not yet in cart, so closing the panel without confirming
        /// leaves the cart as it was. Its notes come from the classification the product itself
        /// belongs to, and its price is 0 when the product has no main price.
        /// </summary>
        private async Task SelectProduct(PosProductResponse product)
        {
            var combo = _cache.ProductCombos.FirstOrDefault(c => c.ProductId == product.Id);
            var classification = _cache.MarketingClassifications.FirstOrDefault(c => c.Id == product.MarketingClassificationId);
            var line = new CartModel
            {
                Product = product,
                ProductName = product.Name,
                SellValue = product.MainPrice?.Sell ?? 0,
                ProductUnitCanBeFractioned = product.ProductUnitCanBeFractioned,
                IsCombo = combo != null,
                SellerLogin = OperationState.Operator?.OperatorLogin,
                ProductNotes = (classification?.ProductNotes ?? Enumerable.Empty<PosMarketingClassificationResponse.PosMarketingClassificationProductNoteItem>())
                    .Select(n => new ProductNote
                    {
                        ProductNoteName = n.ProductNoteName,
                        ProductNoteType = n.IsRequired ? RequiredNote : OptionalNote,
                        TypeColor = n.IsRequired ? RequiredNoteColor : OptionalNoteColor
                    }).ToList()
            };
            // OpenItem runs first because it sets AddSellPriceItemCart and the panel state that
            // the following steps rely on.
            OpenItem(line);
            AddSellPriceTypValue = 0;
            // The default quantity is 1; for a fractionable unit, Weigh below replaces it.
            TypedValue = "1";
            ComboCart.Clear();
            // For a product that is not a combo, no combo matches in NewStepsOf, so the steps are
            // empty and ComboGrid is false.
            ComboSteps = new CustomObservableCollection<ProductComboStep>(StepsOf(product));
            CurrentProductComboStep = ComboSteps.FirstOrDefault();
            ComboGrid = combo != null;
            // For a combo with a step whose minimum is above zero, this is false until that step
            // is filled, and ConfirmAddOrRemoveItem refuses the line until then.
            UpdateComboIsSelected();
            if (product.ProductUnitCanBeFractioned)
                await Weigh();
        }

        /// <summary>
        /// Puts the weight read on the point of sale's scale in the quantity; without a scale, or
        /// when the reading fails, the quantity is left to be typed and the reason is shown.
        /// </summary>
        private async Task Weigh()
        {
            // Clearing first means a failed reading leaves the field empty for typing, instead of
            // the default 1.
            TypedValue = string.Empty;
            var pos = OperationState.Pos;
            // The scale chooser is used only when the IoC container exists and has one registered;
            // otherwise it is null and the quantity must be typed.
            var chooser = Mvx.IoCProvider != null && Mvx.IoCProvider.CanResolve<IBalanceChooser>() ? Mvx.IoCProvider.Resolve<IBalanceChooser>() : null;
            if (chooser == null || pos == null || !pos.IsWeightBalanceInstalled)
            {
                ShowAlert("Nenhuma balança configurada: digite a quantidade.");
                return;
            }

            // The reading always goes through the Bluetooth balance, configured only with the
            // model name set on the point of sale.
            var result = await chooser.ChooseBalance(BalanceType.Bluetooth).BalanceCatchWeight(new BalanceConfiguration
            {
                BalanceModel = new BalanceModel { Name = pos.WeightBalanceModelName }
            });
            // Only code 1 with a positive weight is taken. It is written with up to three decimals
            // in the current culture, so 0.25 becomes "0,25" under a comma-decimal culture, and
            // ConfirmAddOrRemoveItem later parses that back to 0.25.
            if (result?.Code == 1 && result.WeightValue > 0)
                TypedValue = ((double)result.WeightValue).ToString("0.###", CultureInfo.CurrentCulture);
            else
                ShowAlert($"Falha na leitura da balança: {result?.Message} Digite a quantidade.");
        }

        /// <summary>
        /// The product whose code (its main barcode or another of its barcodes) was typed.
        /// </summary>
        private Task SelectTypedProduct()
        {
            var code = TypedValue?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                ShowAlert("Digite o código do produto.");
                return Task.CompletedTask;
            }

            // Matches the trimmed code against the main barcode first, then against the product's
            // other barcodes; the first product found in the cache wins.
            var product = _cache.Products.FirstOrDefault(p => p.MainBarcode == code || (p.Barcodes?.Contains(code) ?? false));
            if (product != null)
                return SelectProduct(product);
            ShowAlert($"Nenhum produto tem o código {code}.");
            return Task.CompletedTask;
        }

        #endregion

        #region Typed value

        /// <summary>
        /// What the numeric keyboard types: a product's code, the quantity of the open line, a value
        /// of the payment or of the cashier, or the seller's PIN.
        /// </summary>
        public string TypedValue
        {
            get => _typedValue;
            set
            {
                // SetProperty returns false when the value is unchanged, so the confirm button,
                // the backspace state and TypedValueChanged react only to a real change.
                if (!SetProperty(ref _typedValue, value))
                    return;
                ConfirmOperationEnabled = !string.IsNullOrEmpty(value);
                RaisePropertyChanged(nameof(BackspaceEnabled));
                TypedValueChanged();
            }
        }

        public IMvxCommand AddNumberCommand { get; }
        public IMvxCommand AddCommaCommand { get; }
        public IMvxCommand BackspaceCommand { get; }
        public IMvxCommand ClearCommand { get; }
        public bool AddNumberEnabled => true;
        /// <summary>
        /// The separator is allowed for fractionable quantities, payment edits, discounts and
        /// cashier values. Here it is re-raised only when the open line or DigitQuantityItemCart
        /// changes.
        /// </summary>
        public bool AddCommaEnabled => (DigitQuantityItemCart && ItemCartModelSelected?.ProductUnitCanBeFractioned == true) || PaymentEditIsVisible || ApplyDiscount || TypesForCashier;
        public bool BackspaceEnabled => !string.IsNullOrEmpty(TypedValue);
        public string ConfirmButtonText => "Confirmar";

        public bool ConfirmOperationEnabled
        {
            get => _confirmOperationEnabled;
            set => SetProperty(ref _confirmOperationEnabled, value);
        }

        /// <summary>
        /// Confirms what was typed: a check's code on the numeric keyboard, the quantity of the open
        /// line, a value of the payment or of the cashier, or else the code of a product.
        /// </summary>
        public IMvxAsyncCommand ConfirmOperationCommand { get; }

        /// <summary>
        /// The first active mode wins: check code, then the open line's quantity, then payment,
        /// then cashier, and a product code otherwise. So while a line is open, "3" is a quantity,
        /// and with no mode active the same text is looked up as a barcode.
        /// </summary>
        private Task ConfirmOperation() => DigitCodeIsVisible ? ConfirmOrderCheckCode() : DigitQuantityItemCart ? ConfirmAddOrRemoveItem() : TypesForPayment ? ConfirmPaymentTypedValue()
            : TypesForCashier ? ConfirmCashierTypedValue() : SelectTypedProduct();

        #endregion

        #region The open line

        public CartModel ItemCartModelSelected
        {
            get => _itemCartModelSelected;
            set
            {
                // The three computed properties depend on the open line, so they are raised only
                // when it really changes.
                if (!SetProperty(ref _itemCartModelSelected, value))
                    return;
                RaisePropertyChanged(nameof(AddCommaEnabled));
                RaisePropertyChanged(nameof(PodeAlterarCombos));
                RaisePropertyChanged(nameof(AllowingPicking));
            }
        }

        /// <summary>
        /// The line's panel (quantity, price, notes, observation) is shown.
        /// </summary>
        public bool DigitQuantityItemCart
        {
            get => _digitQuantityItemCart;
            set
            {
                if (SetProperty(ref _digitQuantityItemCart, value))
                    RaisePropertyChanged(nameof(AddCommaEnabled));
            }
        }

        /// <summary>
        /// The product has no price of its own, so its price is typed.
        /// </summary>
        public bool AddSellPriceItemCart
        {
            get => _addSellPriceItemCart;
            set => SetProperty(ref _addSellPriceItemCart, value);
        }

        public double AddSellPriceTypValue
        {
            get => _addSellPriceTypValue;
            set => SetProperty(ref _addSellPriceTypValue, value);
        }

        public string ItemObservation
        {
            get => _itemObservation;
            set => SetProperty(ref _itemObservation, value);
        }

        public bool ProductNoteGridIsVisible
        {
            get => _productNoteGridIsVisible;
            set => SetProperty(ref _productNoteGridIsVisible, value);
        }

        /// <summary>
        /// Choosing a note of the open line chooses it, or drops it when it was chosen.
        /// </summary>
        public ProductNote ProductNoteSelected
        {
            // Always null, so no note stays selected; tapping the same note again sets it again
            // and toggles it back.
            get => null;
            set
            {
                if (value == null)
                    return;
                value.IsChosen = !value.IsChosen;
                // The line's text is rebuilt at once, and its totals too when the line is in the
                // cart, before any confirmation.
                UpdateLine(ItemCartModelSelected);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The kinds of the open line's notes, with the colour of their chosen notes.
        /// </summary>
        public CustomObservableCollection<ProductNoteTypeObject> ProductNoteTypeObserver
        {
            get => _productNoteTypeObserver;
            set => SetProperty(ref _productNoteTypeObserver, value);
        }

        public ProductNoteTypeObject ProductNoteTypeObjectSelected
        {
            get => _productNoteTypeObjectSelected;
            set => SetProperty(ref _productNoteTypeObjectSelected, value);
        }

        public MvxAsyncCommand ConfirmAddOrRemoveItemCommand { get; }
        public MvxAsyncCommand GoBackCommand { get; }
        public MvxCommand CancelCommand { get; }

        /// <summary>
        /// The last confirmation added or changed its line.
        /// </summary>
        public bool AddOrRemoveItemOk
        {
            get => _addOrRemoveItemOk;
            set => SetProperty(ref _addOrRemoveItemOk, value);
        }

        /// <summary>
        /// A line was added, changed or removed since the page last appeared.
        /// </summary>
        public bool AddRemoveItemCart
        {
            get => _addRemoveItemCart;
            set => SetProperty(ref _addRemoveItemCart, value);
        }

        /// <summary>
        /// Shared by new products and lines reopened from the cart. It hides any earlier alert and
        /// sends the note kinds through MessagingCenter under "ProductNoteTypeObserver".
        /// </summary>
        private void OpenItem(CartModel line)
        {
            ItemCartModelSelected = line;
            ItemObservation = line.Observation;
            // A null or zero main price gives true, because a comparison with null is false: for
            // Sell null, !(null > 0) is !false.
            AddSellPriceItemCart = !(line.Product?.MainPrice?.Sell > 0);
            // One entry per note kind, taking the colour of the group's first note.
            ProductNoteTypeObserver = new CustomObservableCollection<ProductNoteTypeObject>(line.ProductNotes
                .GroupBy(n => n.ProductNoteType)
                .Select(g => new ProductNoteTypeObject { ProductNoteType = g.Key, Color = g.First().TypeColor }));
            ProductNoteTypeObjectSelected = ProductNoteTypeObserver.FirstOrDefault();
            ProductNoteGridIsVisible = line.ProductNotes.Count > 0;
            DigitQuantityItemCart = true;
            AlertMessageIsVisible = false;
            MessagingCenter.Send(this, "ProductNoteTypeObserver", ProductNoteTypeObserver);
        }

        /// <summary>
        /// Reopens a line already in the cart. Its typed price is shown only when the product has
        /// no price of its own, and its quantity is formatted as Weigh does, so 2.5 shows as "2,5"
        /// under a comma-decimal culture.
        /// </summary>
        private void OpenCartLine(CartModel line)
        {
            OpenItem(line);
            AddSellPriceTypValue = AddSellPriceItemCart ? line.SellValue : 0;
            TypedValue = line.Quantity.ToString("0.###", CultureInfo.CurrentCulture);
            ComboCart.Clear();
            ComboSteps = new CustomObservableCollection<ProductComboStep>(line.IsCombo ? StepsOf(line.Product) : Enumerable.Empty<ProductComboStep>());
            CurrentProductComboStep = ComboSteps.FirstOrDefault();
            // ComboGrid is false here, so confirming keeps the line's ComboItems instead of
            // replacing them with the empty ComboCart; the items of a combo in the cart change
            // through AddToAlteredCombo instead.
            ComboGrid = false;
        }

        /// <summary>
        /// Adds the open line to the cart, or changes it when it is already there, with the typed
        /// quantity and price, the chosen notes, the observation and the combo's items; while a check
        /// is open, the cart's lines then go to it.
        /// </summary>
        private Task ConfirmAddOrRemoveItem()
        {
            var line = ItemCartModelSelected;
            // Reset first, so any rejected confirmation below leaves it false.
            AddOrRemoveItemOk = false;
            if (line == null)
                return Task.CompletedTask;
            // Names the first step still below its minimum, as found by PendingStep.
            if (ComboGrid && !ComboIsSelected)
            {
                ShowAlert($"Escolha os itens da etapa {PendingStep()?.Name} do combo.");
                return Task.CompletedTask;
            }

            if (string.IsNullOrWhiteSpace(TypedValue))
            {
                ShowAlert("Digite a quantidade.");
                return Task.CompletedTask;
            }

            // A comma becomes a dot and the text is parsed in the invariant culture, so "1,5" and
            // "1.5" both give 1.5. Text that cannot be parsed, and any quantity of 0 or less, is
            // refused.
            if (!double.TryParse(TypedValue.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var quantity) || quantity <= 0)
            {
                ShowAlert($"Quantidade inválida: {TypedValue}.");
                return Task.CompletedTask;
            }

            if (AddSellPriceItemCart && AddSellPriceTypValue <= 0)
            {
                ShowAlert("Digite o preço do produto.");
                return Task.CompletedTask;
            }

            // The line is changed only after every check has passed, so a refused confirmation
            // leaves it as it was.
            line.Quantity = quantity;
            line.Observation = ItemObservation;
            if (ComboGrid)
            {
                // For a new combo, the items chosen in ComboCart replace whatever the line held.
                line.ComboItems.Clear();
                foreach (var item in ComboCart)
                    line.ComboItems.Add(item);
            }

            // For a combo, UpdateLine next sets SellValue from the product's own price and its
            // items, so this typed price stays on lines that are not combos.
            if (AddSellPriceItemCart)
                line.SellValue = AddSellPriceTypValue;
            UpdateLine(line);
            // A line reopened from the cart is already in it and is changed in place; only a new
            // line gets an ItemId and a time and is appended.
            if (!cart.Contains(line))
            {
                line.ItemId = ++_lastItemId;
                line.OrderCheckItemTime = DateTime.Now;
                cart.Add(line);
            }

            UpdateTotals();
            CloseItem();
            AddOrRemoveItemOk = true;
            AddRemoveItemCart = true;
            // Subscribers get the product name under "BackToRelearchProduct" after the panel has
            // closed.
            MessagingCenter.Send(this, "BackToRelearchProduct", line.ProductName);
            return LaunchToOrderCheck();
        }

        /// <summary>
        /// Clearing TypedValue last also disables the confirm button through the TypedValue setter.
        /// </summary>
        private void CloseItem()
        {
            ItemCartModelSelected = null;
            DigitQuantityItemCart = false;
            ComboGrid = false;
            ComboCart.Clear();
            ComboSteps = new CustomObservableCollection<ProductComboStep>();
            CurrentProductComboStep = null;
            ProductNoteGridIsVisible = false;
            AddSellPriceItemCart = false;
            ItemObservation = null;
            TypedValue = string.Empty;
        }

        #endregion

        #region Combo

        /// <summary>
        /// The open line is a combo whose steps are being chosen.
        /// </summary>
        public bool ComboGrid
        {
            get => _comboGrid;
            set
            {
                // AllowingPicking depends on this flag, so it is raised along with it.
                if (SetProperty(ref _comboGrid, value))
                    RaisePropertyChanged(nameof(AllowingPicking));
            }
        }

        public CustomObservableCollection<ProductComboStep> ComboSteps
        {
            get => _comboSteps;
            private set => SetProperty(ref _comboSteps, value);
        }

        /// <summary>
        /// The items chosen so far in the steps of the combo being added.
        /// </summary>
        public ObservableCollection<CartItemModel> ComboCart { get; } = new ObservableCollection<CartItemModel>();

        public ProductComboStep CurrentProductComboStep
        {
            get => _currentProductComboStep;
            set
            {
                // QuantityItemStepCombo depends on the current step.
                if (SetProperty(ref _currentProductComboStep, value))
                    RaisePropertyChanged(nameof(QuantityItemStepCombo));
            }
        }

        /// <summary>
        /// Every step of the combo has its least number of items.
        /// </summary>
        public bool ComboIsSelected
        {
            get => _comboIsSelected;
            set => SetProperty(ref _comboIsSelected, value);
        }

        /// <summary>
        /// The current step takes more than one item.
        /// </summary>
        public bool QuantityItemStepCombo => CurrentProductComboStep?.MaxQuantity > 1;

        /// <summary>
        /// Items can be picked while a new combo's steps are filled, or while a combo already in
        /// the cart is changed.
        /// </summary>
        public bool AllowingPicking => ComboGrid || PodeAlterarCombos;

        /// <summary>
        /// The open line is a combo already in the cart, whose items can be changed.
        /// </summary>
        public bool PodeAlterarCombos => ItemCartModelSelected?.IsCombo == true && cart.Contains(ItemCartModelSelected);

        public IMvxCommand GoToComboStepCommand { get; }
        public IMvxCommand AddItemToComboCart { get; }
        public IMvxCommand SelectItemToComboCart { get; }
        public IMvxCommand RemoveFromStepComboCartCommand { get; }
        public IMvxCommand AddItemToAlterComboCart { get; }
        public IMvxCommand RemoveFromAlterStepComboCartCommand { get; }

        /// <summary>
        /// The steps of a combo product, the same ones each time, so that the items chosen in a
        /// combo line still belong to its steps when the line is opened again.
        /// </summary>
        private ProductComboStep[] StepsOf(PosProductResponse product)
        {
            // A null product gets an empty array, which is not stored.
            if (product == null)
                return new ProductComboStep[0];
            if (!_stepsByProduct.TryGetValue(product.Id, out var steps))
                _stepsByProduct[product.Id] = steps = NewStepsOf(product);
            return steps;
        }

        /// <summary>
        /// Steps come in Position order. Each item takes its product from the cache, or null when
        /// it is not found, while its name and price come from the combo definition. Step points
        /// back to the step, which is how chosen items are counted per step.
        /// </summary>
        private ProductComboStep[] NewStepsOf(PosProductResponse product)
        {
            var combo = _cache.ProductCombos.FirstOrDefault(c => c.ProductId == product.Id);
            return (combo?.Steps ?? Enumerable.Empty<PosProductComboResponse.PosProductComboStep>())
                .OrderBy(s => s.Position)
                .Select(s =>
                {
                    var step = new ProductComboStep { Name = s.Name, MinQuantity = s.MinQuantity, MaxQuantity = s.MaxQuantity };
                    foreach (var item in s.Items ?? Enumerable.Empty<PosProductComboResponse.PosProductComboStepItem>())
                    {
                        var itemProduct = _cache.Products.FirstOrDefault(p => p.Id == item.ProductId);
                        step.Items.Add(new CartItemModel
                        {
                            Product = itemProduct,
                            ProductName = item.ProductName,
                            ShortName = itemProduct?.ShortName ?? item.ProductName,
                            SellPrice = item.SellPrice,
                            ImageUrl = itemProduct?.MainSmallImageUrl,
                            BackGroundColor = "#4267B2",
                            Step = step
                        });
                    }

                    return step;
                }).ToArray();
        }

        /// <summary>
        /// Once the step holds its maximum, the current step moves to the next later step still
        /// below its own maximum, or stays put when there is none. With A (max 1), B (max 2) and C
        /// (max 1), filling A moves on to B; when B and C are full, it stays on A.
        /// </summary>
        private void AddToCombo(CartItemModel item)
        {
            var step = item.Step ?? CurrentProductComboStep;
            if (!AddToStep(ComboCart, item, step))
                return;
            if (step.MaxQuantity > 0 && ComboCart.Count(i => i.Step == step) >= step.MaxQuantity)
                CurrentProductComboStep = ComboSteps.SkipWhile(s => s != step).Skip(1).FirstOrDefault(s => ComboCart.Count(i => i.Step == s) < s.MaxQuantity) ?? step;
            UpdateComboIsSelected();
        }

        /// <summary>
        /// Works only for a combo already in the cart. The item goes straight into the line's
        /// ComboItems, and UpdateLine updates its price and the totals without any confirmation.
        /// </summary>
        private void AddToAlteredCombo(CartItemModel item)
        {
            if (PodeAlterarCombos && AddToStep(ItemCartModelSelected.ComboItems, item, item.Step ?? CurrentProductComboStep))
                UpdateLine(ItemCartModelSelected);
        }

        /// <summary>
        /// A MaxQuantity of 0 sets no upper limit. A null step adds nothing. What is added is the
        /// item's Copy() tagged with the step, and true tells the caller that something was added.
        /// </summary>
        private bool AddToStep(ObservableCollection<CartItemModel> chosen, CartItemModel item, ProductComboStep step)
        {
            if (step == null)
                return false;
            if (step.MaxQuantity > 0 && chosen.Count(i => i.Step == step) >= step.MaxQuantity)
            {
                ShowAlert($"A etapa {step.Name} aceita até {step.MaxQuantity} item(ns).");
                return false;
            }

            var copy = item.Copy();
            copy.Step = step;
            chosen.Add(copy);
            return true;
        }

        /// <summary>
        /// The first step with fewer chosen items in ComboCart than its MinQuantity. It is null
        /// when every step has its minimum, and also when there are no steps at all.
        /// </summary>
        private ProductComboStep PendingStep() => ComboSteps.FirstOrDefault(s => ComboCart.Count(i => i.Step == s) < s.MinQuantity);

        private void UpdateComboIsSelected() => ComboIsSelected = PendingStep() == null;

        /// <summary>
        /// A combo costs its own price plus what its chosen items add; the line shows its notes,
        /// items and observation.
        /// </summary>
        private void UpdateLine(CartModel line)
        {
            // A combo at 20.00 with items of 3.00 and a null price comes to 23.00, since a null
            // item price counts as 0.
            if (line == null)
                return;
            if (line.IsCombo)
                line.SellValue = (line.Product?.MainPrice?.Sell ?? 0) + line.ComboItems.Sum(i => i.SellPrice ?? 0);
            line.CompletedObservation = string.Join(" / ", line.ProductNotes.Where(n => n.IsChosen).Select(n => n.ProductNoteName)
                .Concat(line.ComboItems.Select(i => i.ProductName))
                .Concat(string.IsNullOrWhiteSpace(line.Observation) ? Enumerable.Empty<string>() : new[] { line.Observation.Trim() }));
            // A line that is still only open is not in the cart, so the totals are left alone
            // until it is added.
            if (cart.Contains(line))
                UpdateTotals();
        }

        #endregion

        #region Lines and totals

        /// <summary>
        /// The cart's lines.
        /// </summary>
        public ObservableCollection<CartModel> cart { get; } = new ObservableCollection<CartModel>();

        public IMvxCommand SelectItemToCart { get; }
        public IMvxCommand RemoveFromCartCommand { get; }

        public double TotalValue
        {
            get => _totalValue;
            private set => SetProperty(ref _totalValue, value);
        }

        public double TotalDiscount
        {
            get => _totalDiscount;
            private set => SetProperty(ref _totalDiscount, value);
        }

        public ObservableCollection<CartItemPromotion> CartItemPromotions { get; } = new ObservableCollection<CartItemPromotion>();

        /// <summary>
        /// Lines shown past the first page of 25 (the page's load-more).
        /// </summary>
        public int MoreItens
        {
            get => _moreItens;
            set => SetProperty(ref _moreItens, value);
        }

        public bool ShowLoadMore
        {
            get => _showLoadMore;
            set => SetProperty(ref _showLoadMore, value);
        }

        private void RemoveFromCart(CartModel line)
        {
            // A line that is not in the cart changes nothing.
            if (!cart.Remove(line))
                return;
            // Removing the line being edited also closes its panel.
            if (ItemCartModelSelected == line)
                CloseItem();
            // The service charge of closed checks goes with the last of their lines.
            if (!cart.Any(l => l.OrderCheckHistoryId != null))
                OperationState.ServiceCharges = null;
            UpdateTotals();
            AddRemoveItemCart = true;
        }

        /// <summary>
        /// The total of the lines less the discounts of the promotions in force for their products.
        /// </summary>
        private void UpdateTotals()
        {
            // Promotions are worked out again from nothing each time, per product, over the active
            // lines only.
            CartItemPromotions.Clear();
            foreach (var lines in cart.Where(l => l.IsActive).GroupBy(l => l.ProductId))
            {
                // Quantities are added up across all lines of the product, so 2 units on one line
                // and 1 on another count as 3 against MinQuantity and take X pay Y.
                var quantity = lines.Sum(l => l.Quantity);
                // Without the offer's own price, the unit price is the average of the lines: their
                // total value divided by the quantity. Only the largest discount among the
                // matching offers counts, and 0 when none match.
                var discount = _cache.Promotions.Where(InForce)
                    .SelectMany(p => p.Offers ?? Enumerable.Empty<PosPromotionResponse.PosPromotionOffer>())
                    .Where(o => o.ProductId == lines.Key && quantity >= (o.MinQuantity ?? 0))
                    .Select(o => Discount(o, quantity, o.ProductPriceSell ?? lines.Sum(l => l.TotalValue) / quantity))
                    .DefaultIfEmpty(0)
                    .Max();
                if (discount > 0)
                    CartItemPromotions.Add(new CartItemPromotion { ProductName = lines.First().ProductName, TotalDiscount = discount });
            }

            TotalDiscount = CartItemPromotions.Sum(p => p.TotalDiscount);
            // The total of the active lines less every product's promotion discount, rounded to
            // cents.
            TotalValue = Math.Round(cart.Where(l => l.IsActive).Sum(l => l.TotalValue) - TotalDiscount, 2);
        }

        /// <summary>
        /// Take X pay Y gives the units not paid, a promotion price the difference to the unit price,
        /// a promotion discount its percentage of the value.
        /// </summary>
        private static double Discount(PosPromotionResponse.PosPromotionOffer offer, double quantity, double unitPrice)
        {
            // The first kind of offer that applies wins, in this order. Take 3 pay 2 on 7 units at
            // 5.00 gives floor(7/3) × 1 × 5.00 = 10.00; a price of 8.00 on 4 units at 10.00 gives
            // 8.00; a discount of 15 on 3 units at 10.00 gives 4.50.
            double discount = 0;
            // A null QuantityToPay fails the ">= 0" test, because comparisons with null are false,
            // so the take-and-pay branch is skipped.
            if (offer.QuantityToTake > 0 && offer.QuantityToPay >= 0 && offer.QuantityToTake > offer.QuantityToPay)
                discount = Math.Floor(quantity / offer.QuantityToTake.Value) * (offer.QuantityToTake.Value - offer.QuantityToPay.Value) * unitPrice;
            else if (offer.PromotionPrice > 0)
                discount = quantity * Math.Max(0, unitPrice - offer.PromotionPrice.Value);
            else if (offer.PromotionDiscount > 0)
                discount = quantity * unitPrice * offer.PromotionDiscount.Value / 100;
            return Math.Round(discount, 2);
        }

        /// <summary>
        /// Within its dates and, when it names weekdays (1 Sunday to 7 Saturday), on one of them
        /// and within its hours.
        /// </summary>
        private static bool InForce(PosPromotionResponse promotion)
        {
            // A promotion outside its start and end dates is never in force, whatever its weekdays
            // say.
            var now = DateTime.Now;
            if (promotion.StartDate > now || promotion.EndDate < now)
                return false;
            var weekdays = promotion.Weekdays?.ToList();
            // DayOfWeek counts Sunday as 0, so adding 1 gives the 1-to-7 numbering. A start or end
            // time that is missing or cannot be parsed leaves that side of the window open: with
            // StartTime "11:00" and no EndTime, the promotion holds from 11:00 to the end of the
            // day.
            return weekdays == null || weekdays.Count == 0 || weekdays.Any(w => w.WeekdayNumber == (int)now.DayOfWeek + 1
                && (!TimeSpan.TryParse(w.StartTime, out var start) || now.TimeOfDay >= start)
                && (!TimeSpan.TryParse(w.EndTime, out var end) || now.TimeOfDay <= end));
        }

        #endregion

        #region Screen

        /// <summary>
        /// Why the last action changed nothing, shown until it is closed or the next line opens.
        /// </summary>
        public string AlertMessage
        {
            get => _alertMessage;
            set => SetProperty(ref _alertMessage, value);
        }

        public bool AlertMessageIsVisible
        {
            get => _alertMessageIsVisible;
            set => SetProperty(ref _alertMessageIsVisible, value);
        }

        public IMvxCommand CloseAlertCommand { get; }

        /// <summary>
        /// The message is set before it is shown, so the view never shows the previous text.
        /// </summary>
        private void ShowAlert(string message)
        {
            AlertMessage = message;
            AlertMessageIsVisible = true;
        }

        public bool IsDefaultScreenCartView => true;

        public bool MenuIsOpen
        {
            get => _menuIsOpen;
            set => SetProperty(ref _menuIsOpen, value);
        }

        /// <summary>
        /// Each call flips the menu, so two calls in a row leave it as it was.
        /// </summary>
        public void OnEventOpenCloseMenu() => MenuIsOpen = !MenuIsOpen;

        public bool IsPopupOpen
        {
            get => _isPopupOpen;
            set => SetProperty(ref _isPopupOpen, value);
        }

        public bool IsOrderCheckPopupOpen
        {
            get => _isOrderCheckPopupOpen;
            set => SetProperty(ref _isOrderCheckPopupOpen, value);
        }

        public Color CartViewBackColor { get; set; } = Color.White;

        /// <summary>
        /// The order of the fields is the platform's; the page tells whether its header is shown.
        /// </summary>
        public void LoadTabIndex(bool headerIsVisible)
        {
        }

        public string MensagemPadrao { get; set; }

        #endregion
    }
}
