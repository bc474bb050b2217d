/*
 * Most operations here reload the active code ranges and the open checks, act on a fresh copy, and
 * save it back through SaveOrderCheck. SaveOrderCheck recomputes the total, updates the dictionary
 * of open checks and rebuilds the map. OperationState.CurrentOrderCheck is the shared state:
 * ShowCurrent trims it to checks still open and derives from it the label, the linked codes, the
 * head count and the item lines. Cart lines flow into a check through Launch while
 * _launchToOrderCheck is set. Items flow back into the cart through FillSelected, are tracked in
 * _closingLines and _closingOrderChecks, and are closed by CloseOrderChecksPaid. Transfers keep
 * their own source and destination, swapped for the fresh open copies after every reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Draberix.Erp.Api.QueryModels;
using Draberix.Erp.Api.RequestModels;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;
using Draberix.Solus.Pdv.Application.ViewModels.Enums;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Draberix.Solus.Pdv.Application.ViewModels.Models.OrderCheckModels;
using Draberix.Solus.Pdv.Application.ViewModels.ModelsView;
using MvvmCross.Commands;
using Xamarin.Forms;
using OrderCheck = Draberix.Erp.Api.QueryModels.OrderCheckHistoryQueryModel;
using OrderCheckItem = Draberix.Erp.Api.QueryModels.OrderCheckHistoryQueryModel.OrderCheckHistoryItem;

namespace Draberix.Solus.Pdv.Application.ViewModels
{
    /// <summary>
    /// Order checks (comandas) and the table map. The map holds every code of the company's active
    /// ranges with the open checks the ERP API keeps. A code typed on the numeric keyboard, or a
    /// tile tapped, is acted on as OrderCheckAction says: a check opened takes the cart's lines
    /// (those there and those confirmed while it stays open); a check consulted shows its items;
    /// its list is printed; it is blocked, transferred, moved to another table, cancelled, or closed
    /// into the cart for payment with its service charge. Several checks are selected for one list
    /// or one payment.
    /// </summary>
    public partial class CartViewModel
    {
        /// <summary>
        /// Status values written into the checks saved here; a check is treated as open by its
        /// closing and cancellation dates, not by this text.
        /// </summary>
        private const string OpenStatus = "Aberta";
        private const string ClosedStatus = "Fechada";
        private const string CanceledStatus = "Cancelada";
        private const string TransferredStatus = "Transferida";

        /// <summary>
        /// The usual service charge: a percentage of the lines whose product takes it.
        /// </summary>
        private const double ServiceChargeRate = 10;

        /// <summary>
        /// Tile colours for a free code, an open check and a blocked check; each is used as both
        /// status and border colour.
        /// </summary>
        private static readonly Color FreeColor = Color.FromHex("#9E9E9E");
        private static readonly Color OpenColor = Color.FromHex("#4267B2");
        private static readonly Color BlockedColor = Color.FromHex("#DE1E25");

        /// <summary>
        /// Code ranges read by LoadOrderChecks; BuildMap and ConfigOf consider only the active
        /// ones.
        /// </summary>
        private List<OrderCheckConfigQueryModel> _orderCheckConfigs = new List<OrderCheckConfigQueryModel>();
        /// <summary>
        /// Open checks keyed by code, rebuilt on each reload and patched by SaveOrderCheck;
        /// everything here that asks whether a check is open looks it up in this dictionary.
        /// </summary>
        private Dictionary<int, OrderCheck> _openOrderChecks = new Dictionary<int, OrderCheck>();
        /// <summary>
        /// Cart lines that came from checks being closed; Launch skips them so they are not sent
        /// back, and FillSelected removes them before filling again.
        /// </summary>
        private List<CartModel> _closingLines = new List<CartModel>();
        /// <summary>
        /// The checks whose items are in the cart for payment; their ids decide which checks
        /// CloseOrderChecksPaid closes.
        /// </summary>
        private List<OrderCheck> _closingOrderChecks = new List<OrderCheck>();
        /// <summary>
        /// Transfer state: the source, the destination, and the operator who authorized it,
        /// recorded in each moved item's transfer info.
        /// </summary>
        private OrderCheck _transferSource;
        private OrderCheck _transferDestination;
        private PosCollaboratorResponse _transferOperator;
        /// <summary>
        /// Set only while a check was opened for launching; ShowCurrent clears it as soon as the
        /// check in hand changes, and FillSelected clears it when closing.
        /// </summary>
        private bool _launchToOrderCheck;
        /// <summary>
        /// Makes the next confirmed code a table number for the check in hand instead of a check's
        /// code.
        /// </summary>
        private bool _typingTable;
        private bool _onlyOpenOnMap;
        private string _mapFilter;
        /// <summary>
        /// Counter for pickup passwords, kept only in memory.
        /// </summary>
        private int _lastPassword;
        private string _digitTitle;
        private bool _digitCodeIsVisible;
        private int _typedIntValue;
        private bool _multipleOrdersSelectIsVisible;
        private bool _menuOrderCheckIsVisible;
        private string _orderCheckLabel;
        private string _orderCheckLink;
        private bool _orderCheckLinkIsEnable;
        private int _orderCheckHeadCount;
        private bool _transferIsVisible;

        partial void InitializeOrderCheck()
        {
            // Commands built with OrderCheckCommand take a bool parameter: true acts on the typed
            // code, false on the check in hand.
            DigitCodeCommand = new MvxCommand(ShowDigitCode);
            RefreshMapCommand = new MvxAsyncCommand(() => TryOrderCheck(LoadOrderChecks));
            ConsultOrderCheckCommand = OrderCheckCommand(ConsultOrderCheck);
            PrintListCommand = OrderCheckCommand(PrintOrderCheckList);
            BlockOrderCheckCommand = OrderCheckCommand(BlockOrderCheck);
            CancelOrderCheckCommand = OrderCheckCommand(CancelOrderCheck);
            CloseOrderCheckCommand = OrderCheckCommand(CloseOrderCheck);
            TableChangeCommand = new MvxCommand(AskTable);
            AddHeadToOrderCheckCommand = new MvxAsyncCommand(() =>
            {
                // The count is read before the reload, because LoadOrderChecks runs ShowCurrent,
                // which overwrites OrderCheckHeadCount with the value stored on the check.
                var heads = OrderCheckHeadCount;
                return CurrentCode == 0 ? Task.CompletedTask : OnOrderCheck(CurrentCode, check => SaveHeadCount(check, heads));
            });
            // In multi-select mode a tapped tile only joins the selection; otherwise it opens the
            // check for launching.
            SelectOrderCheckCommand = new MvxAsyncCommand<OrderCheckMapModel>(tile => MultipleOrdersSelectIsVisible
                ? OnOrderCheck(tile.OrderCheckCode, AddToSelection)
                : TryOrderCheck(() => OpenOrderCheck(tile.OrderCheckCode)));
            // Both map commands share one instance, so a tile behaves the same from either
            // binding.
            ButtonOrderCheckMapCommand = SelectOrderCheckCommand;
            OrderCheckMapViewStatusCommand = new MvxCommand(() =>
            {
                // Toggling only refilters the tiles already built; nothing is reloaded from the
                // API.
                _onlyOpenOnMap = !_onlyOpenOnMap;
                BuildMap();
            });
            RemoveFromOrderCheckSelectedCommand = new MvxCommand<OrderCheckModel>(RemoveFromSelection);
            SelectOrderCheck = new MvxCommand<OrderCheckMapModel>(tile => OrderCheckSelected = tile);
            SelectOrderCheckItem = new MvxCommand<OrderCheckItemModel>(item => ItemTransferSelected = item);
            UpdateOrderCheckTransfer = new MvxAsyncCommand<OrderCheckMapModel>(tile => TryOrderCheck(() => DropOrderCheck(tile)));
            CloseTransferCommand = new MvxCommand(() => TransferIsVisible = false);

            // A missing company or parameterization counts as disabled; the map, the menus and the
            // transfer menu all follow this one flag.
            var enabled = _cache.Company?.Parameterization?.IsOrderCheckEnabled == true;
            OrderCheckMapIsVisible = ChangeBlock = MenuOptionsEnable = TransferMenuIsEnabled = enabled;
            MenuOrderCheckMapColor = OpenColor;
            MenuOptionsEnableColor = Color.Black;
            TransferMenuText = "Itens ou a comanda inteira";
            // The first load runs only when checks are enabled, so a company without them makes no
            // calls to the API here.
            if (enabled)
                RefreshMapCommand.Execute();
        }

        #region The numeric keyboard

        public OrderCheckAction OrderCheckAction { get; set; }

        public string DigitTitle
        {
            get => _digitTitle;
            set => SetProperty(ref _digitTitle, value);
        }

        public bool DigitCodeIsVisible
        {
            get => _digitCodeIsVisible;
            set => SetProperty(ref _digitCodeIsVisible, value);
        }

        /// <summary>
        /// The code typed: a check's, or a table's.
        /// </summary>
        public int TypedIntValue
        {
            get => _typedIntValue;
            set
            {
                // SetProperty returns true only when the value really changed, so the button text
                // is refreshed only then.
                if (SetProperty(ref _typedIntValue, value))
                    RaisePropertyChanged(nameof(NumericConfirmContent));
            }
        }

        /// <summary>
        /// The keyboard's button confirms a code, or closes the keyboard while none is typed.
        /// </summary>
        public string NumericConfirmContent => TypedIntValue > 0 ? "Confirmar código" : "Fechar teclado";

        /// <summary>
        /// Asks for a check's code under DigitTitle.
        /// </summary>
        public IMvxCommand DigitCodeCommand { get; private set; }

        private void ShowDigitCode()
        {
            // A title left by AskTable is kept; otherwise the keyboard asks for a check.
            DigitTitle = DigitTitle ?? "Comanda";
            TypedIntValue = 0;
            ConfirmOperationEnabled = true;
            DigitCodeIsVisible = true;
        }

        /// <summary>
        /// The code typed goes to a table change, to the selection of several checks, or to the
        /// chosen action, which then goes back to opening checks.
        /// </summary>
        private Task ConfirmOrderCheckCode()
        {
            // The action and the table flag are read before they are reset, so the code is
            // dispatched by the mode that was active when it was typed.
            var code = TypedIntValue;
            var action = OrderCheckAction;
            var typingTable = _typingTable;
            // Cleared before any await, so a later code is never taken for a table by mistake.
            _typingTable = false;
            DigitCodeIsVisible = false;
            ConfirmOperationEnabled = !string.IsNullOrEmpty(TypedValue);
            // Zero or a negative value means the keyboard was only closed; nothing is looked up.
            if (code <= 0)
                return Task.CompletedTask;
            // During multi-select a typed code joins the selection; a table number typed in that
            // mode still goes to the table change.
            if (MultipleOrdersSelectIsVisible && !typingTable)
                return OnOrderCheck(code, AddToSelection);
            DigitTitle = null;
            // Here code is the table number, and the check changed is the one in hand, not one
            // with that code.
            if (typingTable)
                return OnOrderCheck(CurrentCode, check => ChangeTable(check, code));
            // Reset before dispatching, so each special action runs once and the next code opens a
            // check again.
            OrderCheckAction = OrderCheckAction.Connect;
            switch (action)
            {
                case OrderCheckAction.GeneratePassword:
                    return OnOrderCheck(code, GeneratePassword);
                case OrderCheckAction.Close:
                    return OnOrderCheck(code, CloseOrderCheck);
                case OrderCheckAction.Show:
                    return OnOrderCheck(code, ConsultOrderCheck);
                case OrderCheckAction.PrintList:
                    return OnOrderCheck(code, PrintOrderCheckList);
                case OrderCheckAction.Block:
                    return OnOrderCheck(code, BlockOrderCheck);
                case OrderCheckAction.Cancel:
                    return OnOrderCheck(code, CancelOrderCheck);
                // Connect and any other value open the check, creating it when the code is free.
                default:
                    return TryOrderCheck(() => OpenOrderCheck(code));
            }
        }

        #endregion

        #region The map

        /// <summary>
        /// A tile for each code of the active ranges, free or with its open check.
        /// </summary>
        public ObservableCollection<OrderCheckMapModel> OrderCheckMap { get; } = new ObservableCollection<OrderCheckMapModel>();

        /// <summary>
        /// Reads the ranges and the open checks again: refresh and reconnect.
        /// </summary>
        public IMvxCommand RefreshMapCommand { get; private set; }

        /// <summary>
        /// A tile tapped opens its check, or adds it to the selection of several.
        /// </summary>
        public IMvxCommand SelectOrderCheckCommand { get; private set; }
        public IMvxCommand ButtonOrderCheckMapCommand { get; private set; }

        /// <summary>
        /// Shows only the open checks, or every code again.
        /// </summary>
        public IMvxCommand OrderCheckMapViewStatusCommand { get; private set; }

        public bool IsOrderMapEnabled { get; set; }
        public bool IsDefaultScreenOrderCheckDigit { get; set; }
        public bool IsDefaultScreenCloseOrderCheck { get; set; }
        public bool OrderCheckMapIsVisible { get; set; }
        public Color MenuOrderCheckMapColor { get; set; }
        public bool ChangeBlock { get; set; }
        public bool ChangeNotExists { get; set; }
        public Color ChangeNotExistsColor { get; set; }
        public bool MenuOptionsEnable { get; set; }
        public Color MenuOptionsEnableColor { get; set; }

        /// <summary>
        /// The tiles again, with the times of stay of now.
        /// </summary>
        public void RefreshOrderCheckView() => BuildMap();

        /// <summary>
        /// Keeps on the map the tiles whose code or description has the text.
        /// </summary>
        public void PesquisarMesa(string query)
        {
            _mapFilter = query?.Trim();
            BuildMap();
        }

        private async Task LoadOrderChecks()
        {
            // Both lists are replaced whole, so a check closed elsewhere disappears from the
            // dictionary on this reload.
            _orderCheckConfigs = await _api.GetOrderCheckConfigs(_cache.Company.Id);
            // Grouping by code keeps only the first check per code, so ToDictionary cannot fail on
            // duplicates returned by the API.
            _openOrderChecks = (await _api.GetOrderChecks(_cache.Company.Id)).GroupBy(c => c.OrderCheckCode).ToDictionary(g => g.Key, g => g.First());
            BuildMap();
            // ShowCurrent runs after every reload, so a check in hand that is no longer open is
            // dropped from the selection here.
            ShowCurrent();
        }

        private void BuildMap()
        {
            // Each active range yields EndNumber - StartNumber + 1 codes: 1 to 50 gives 50 tiles,
            // and an end below the start gives none, through Math.Max. A null InactiveCodes
            // excludes nothing. The filter compares the code's digits as a substring, so "12"
            // keeps 12, 112 and 120, and compares the description case-insensitively.
            Refill(OrderCheckMap, _orderCheckConfigs.Where(c => c.IsActive)
                .SelectMany(c => Enumerable.Range(c.StartNumber, Math.Max(0, c.EndNumber - c.StartNumber + 1))
                    .Where(code => !(c.InactiveCodes?.Contains(code) ?? false))
                    .Select(code => Tile(c, code)))
                .Where(t => (!_onlyOpenOnMap || t.StatusVisible) && (string.IsNullOrEmpty(_mapFilter)
                    || t.OrderCheckCode.ToString().Contains(_mapFilter) || t.Description.Contains(_mapFilter, StringComparison.OrdinalIgnoreCase))));
        }

        private OrderCheckMapModel Tile(OrderCheckConfigQueryModel config, int code)
        {
            // A code missing from the open checks yields a free tile; TryGetValue leaves check
            // null.
            _openOrderChecks.TryGetValue(code, out var check);
            var color = check == null ? FreeColor : check.IsBlocked ? BlockedColor : OpenColor;
            // Time of stay is measured from the opening date to this moment, so each BuildMap call
            // refreshes it.
            var stay = check == null ? TimeSpan.Zero : DateTime.Now - check.OrderCheckOpeningDate;
            // config may be null when called from ShowTransfer, and then the tile is not a group
            // check. HeadIsVisible, by contrast, comes from the stored check. Stay prints whole
            // hours and the minute part, so 26 hours 5 minutes gives "26:05", and a negative span
            // is clamped to "00:00".
            return new OrderCheckMapModel
            {
                OrderCheckCode = code,
                IsGroupCheck = config?.IsGroupCheck == true,
                Description = check == null ? "Livre" : (check.IsBlocked ? "Bloqueada" : OpenStatus) + (check.TableNumber == null ? string.Empty : $" - Mesa {check.TableNumber}"),
                TotalValue = check?.TotalValue ?? 0,
                TotalValueVisible = check != null,
                StatusColor = color,
                BorderColor = color,
                StatusVisible = check != null,
                TimeOfStay = $"{Math.Max(0, (int)stay.TotalHours):00}:{Math.Max(0, stay.Minutes):00}",
                TimeIdleVisible = check?.LastItemTime != null,
                LastOrderItemTime = check?.LastItemTime?.ToString("HH:mm"),
                HeadIsVisible = check?.IsGroupCheck == true,
                HeadCount = check?.HeadCount ?? 0,
                IsBlocked = check?.IsBlocked == true
            };
        }

        /// <summary>
        /// Same conditions as BuildMap, so a null result means the code has no tile and does not
        /// exist; when ranges overlap, the first active one wins.
        /// </summary>
        private OrderCheckConfigQueryModel ConfigOf(int code) => _orderCheckConfigs.FirstOrDefault(c =>
            c.IsActive && c.StartNumber <= code && code <= c.EndNumber && !(c.InactiveCodes?.Contains(code) ?? false));

        #endregion

        #region The checks in hand

        /// <summary>
        /// The check in hand and the others selected with it, as OperationState.CurrentOrderCheck
        /// and its linked codes.
        /// </summary>
        public ObservableCollection<OrderCheckModel> SelectedOrderChecks { get; } = new ObservableCollection<OrderCheckModel>();

        /// <summary>
        /// The items of the check in hand, as lines with their time and seller.
        /// </summary>
        public ObservableCollection<CartModel> OrderCheckLines { get; } = new ObservableCollection<CartModel>();

        public IMvxCommand ConsultOrderCheckCommand { get; private set; }
        public IMvxCommand PrintListCommand { get; private set; }
        public IMvxCommand BlockOrderCheckCommand { get; private set; }
        public IMvxCommand CancelOrderCheckCommand { get; private set; }
        public IMvxCommand CloseOrderCheckCommand { get; private set; }
        public IMvxCommand TableChangeCommand { get; private set; }
        public IMvxCommand AddHeadToOrderCheckCommand { get; private set; }
        public IMvxCommand RemoveFromOrderCheckSelectedCommand { get; private set; }

        public bool OrderCheckIsVisible { get; set; }

        /// <summary>
        /// Several checks are being selected for one list or one payment.
        /// </summary>
        public bool MultipleOrdersSelectIsVisible
        {
            get => _multipleOrdersSelectIsVisible;
            set
            {
                if (SetProperty(ref _multipleOrdersSelectIsVisible, value))
                    ShowCurrent();
            }
        }

        public bool MenuOrderCheckIsVisible
        {
            get => _menuOrderCheckIsVisible;
            set => SetProperty(ref _menuOrderCheckIsVisible, value);
        }

        public string OrderCheckLabel
        {
            get => _orderCheckLabel;
            set => SetProperty(ref _orderCheckLabel, value);
        }

        /// <summary>
        /// The codes of the checks selected with the one in hand.
        /// </summary>
        public string OrderCheckLink
        {
            get => _orderCheckLink;
            set => SetProperty(ref _orderCheckLink, value);
        }

        public bool OrderCheckLinkIsEnable
        {
            get => _orderCheckLinkIsEnable;
            set => SetProperty(ref _orderCheckLinkIsEnable, value);
        }

        /// <summary>
        /// The head count of the check in hand, saved by AddHeadToOrderCheckCommand.
        /// </summary>
        public int OrderCheckHeadCount
        {
            get => _orderCheckHeadCount;
            set => SetProperty(ref _orderCheckHeadCount, value);
        }

        /// <summary>
        /// Zero stands for no check in hand.
        /// </summary>
        private int CurrentCode => OperationState.CurrentOrderCheck?.OrderCheckCode ?? 0;

        /// <summary>
        /// A command on the code typed (true) or on the check in hand (false).
        /// </summary>
        private IMvxCommand OrderCheckCommand(Func<OrderCheck, Task> action) =>
            new MvxAsyncCommand<bool>(typed => OnOrderCheck(typed ? TypedIntValue : CurrentCode, action));

        /// <summary>
        /// Runs the action on the open check of that code, read again, or says why there is none.
        /// </summary>
        private Task OnOrderCheck(int code, Func<OrderCheck, Task> action) => TryOrderCheck(async () =>
        {
            await LoadOrderChecks();
            if (ConfigOf(code) == null)
                ShowAlert($"A comanda {code:D4} não existe.");
            else if (!_openOrderChecks.TryGetValue(code, out var check))
                ShowAlert($"A comanda {code:D4} não está aberta.");
            else
                await action(check);
        });

        private Task TryOrderCheck(Func<Task> call) => Run(call, call);

        /// <summary>
        /// The check of the code opens (a free code gets a new check) and takes the cart's lines; a
        /// blocked check is refused.
        /// </summary>
        private async Task OpenOrderCheck(int code)
        {
            // The nonexistent case is told apart from the free case: only a code inside an active
            // range can get a new check.
            await LoadOrderChecks();
            var config = ConfigOf(code);
            if (config == null)
            {
                ShowAlert($"A comanda {code:D4} não existe.");
                return;
            }

            // A new check takes its limit, couvert and least consumption from its range. Group
            // checks start at zero heads and others at one. The saved copy returned by the API
            // replaces the local object.
            if (!_openOrderChecks.TryGetValue(code, out var check))
                check = await SaveOrderCheck(new OrderCheck
                {
                    Id = Guid.NewGuid(),
                    CreatedOn = DateTime.Now,
                    CreatedBy = OperationState.Operator?.OperatorLogin,
                    CompanyId = _cache.Company.SimplifiedId,
                    PointOfSaleId = OperationState.Pos?.Id ?? Guid.Empty,
                    OrderCheckCode = code,
                    Status = OpenStatus,
                    LimitValue = config.LimitValue ?? 0,
                    CouvertValue = config.CouvertValue ?? 0,
                    ConsumptionValue = config.ConsumptionValue ?? 0,
                    IsGroupCheck = config.IsGroupCheck,
                    HeadCount = config.IsGroupCheck ? 0 : 1,
                    MovementDate = DateTime.Today,
                    OrderCheckOpeningDate = DateTime.Now,
                    Items = new List<OrderCheckItem>()
                });
            else if (check.IsBlocked)
            {
                ShowAlert($"A comanda {code:D4} está bloqueada.");
                return;
            }

            // Opening sets the launch flag, so lines confirmed later keep going to this check
            // until the check in hand changes.
            SetCurrent(check, true);
            await Launch();
        }

        /// <summary>
        /// While a check is open, the lines confirmed in the cart go to it.
        /// </summary>
        private Task LaunchToOrderCheck() => _launchToOrderCheck ? TryOrderCheck(Launch) : Task.CompletedTask;

        private async Task Launch()
        {
            // Lines already brought in from checks for payment are excluded so they are not
            // launched back into a check.
            var lines = cart.Where(l => l.IsActive && !_closingLines.Contains(l)).ToList();
            // The code is captured before the reload, because ShowCurrent inside LoadOrderChecks
            // may drop the check in hand and make CurrentCode zero.
            var code = CurrentCode;
            if (lines.Count == 0)
                return;
            await LoadOrderChecks();
            _openOrderChecks.TryGetValue(code, out var check);
            if (check == null || check.IsBlocked)
            {
                ShowAlert(check == null ? $"A comanda {code:D4} não está aberta." : $"A comanda {code:D4} está bloqueada.");
                return;
            }

            var now = DateTime.Now;
            // Every line launched in one call gets the same item time. SellerCode is the
            // operator's id, while SellerLogin stays the line's own.
            check.Items = (check.Items ?? Enumerable.Empty<OrderCheckItem>()).Concat(lines.Select(l => new OrderCheckItem
            {
                Id = Guid.NewGuid(),
                ProductId = l.ProductId,
                ProductBarcode = l.Product?.MainBarcode,
                MarketingClassificationId = l.Product?.MarketingClassificationId ?? Guid.Empty,
                Quantity = l.Quantity,
                SellValue = l.SellValue,
                TotalValue = l.TotalValue,
                ProductName = l.ProductName,
                OrderCheckItemDate = now,
                Observation = l.CompletedObservation,
                SellerCode = OperationState.Operator?.Id,
                SellerLogin = l.SellerLogin,
                IsCombo = l.IsCombo,
                ComboName = l.IsCombo ? l.ProductName : null,
                OrderCheckId = check.Id
            })).ToList();
            check.LastItemTime = now;
            // Lines leave the cart only after the save returns, so if the save throws they are
            // still in the cart.
            await SaveOrderCheck(check);
            foreach (var line in lines)
                cart.Remove(line);
            UpdateTotals();
            ShowCurrent();
        }

        private Task ConsultOrderCheck(OrderCheck check)
        {
            SetCurrent(check, false);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Inside the permission callback the check is looked up again by code, so the toggle acts
        /// on a fresh copy rather than the one read before authorization.
        /// </summary>
        private Task BlockOrderCheck(OrderCheck check) =>
            WithPermission("Bloquear comanda", o => o.CanBlockOrderCheck, _ => OnOrderCheck(check.OrderCheckCode, ToggleBlock));

        private async Task ToggleBlock(OrderCheck check)
        {
            // A toggle, so the same command unblocks a blocked check.
            check.IsBlocked = !check.IsBlocked;
            await SaveOrderCheck(check);
            ShowCurrent();
        }

        private Task CancelOrderCheck(OrderCheck check) =>
            WithPermission("Cancelar comanda", o => o.CanCancelOrderCheck, o => OnOrderCheck(check.OrderCheckCode, c => CancelCheck(c, o)));

        private async Task CancelCheck(OrderCheck check, PosCollaboratorResponse authorizer)
        {
            // The saved copy carries a cancellation date, so SaveOrderCheck removes it from the
            // open checks and ShowCurrent lets go of it.
            check.Status = CanceledStatus;
            check.CancellationDate = DateTime.Now;
            check.CancellationJustification = $"Cancelada por {authorizer.OperatorLogin}";
            await SaveOrderCheck(check);
            ShowCurrent();
        }

        private void AskTable()
        {
            // A table change needs a check in hand, because ConfirmOrderCheckCode applies the
            // typed number to CurrentCode.
            if (CurrentCode == 0)
            {
                ShowAlert("Abra ou consulte a comanda antes.");
                return;
            }

            // ShowDigitCode keeps the non-null title set here, and the flag routes the next
            // confirmed code to ChangeTable.
            _typingTable = true;
            DigitTitle = "Trocar mesa";
            ShowDigitCode();
        }

        private async Task ChangeTable(OrderCheck check, int table)
        {
            check.TableNumber = table;
            await SaveOrderCheck(check);
            ShowCurrent();
        }

        private async Task SaveHeadCount(OrderCheck check, int heads)
        {
            check.HeadCount = heads;
            await SaveOrderCheck(check);
            ShowCurrent();
        }

        /// <summary>
        /// Prints a pickup password for the check: the next one since the cart opened.
        /// </summary>
        private Task GeneratePassword(OrderCheck check) => PrintOrderCheckText(new[]
        {
            PrintedLine("SENHA", PositionPrinterText.Center),
            PrintedLine((++_lastPassword).ToString("D3"), PositionPrinterText.Center),
            PrintedLine($"Comanda {check.OrderCheckCode:D4}", PositionPrinterText.Center),
            PrintedLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm"), PositionPrinterText.Center)
        });

        private void SetCurrent(OrderCheck check, bool launching)
        {
            // CurrentCode is read before the check in hand is replaced. The launch flag survives
            // only when the same check is set again, or is turned on by launching.
            _launchToOrderCheck = launching || (_launchToOrderCheck && check.OrderCheckCode == CurrentCode);
            // A new model holds only this code; any linked codes of the previous selection are not
            // carried over.
            OperationState.CurrentOrderCheck = new OrderCheckModel { OrderCheckCode = check.OrderCheckCode };
            ShowCurrent();
        }

        private Task AddToSelection(OrderCheck check)
        {
            // The first check picked becomes the check in hand; repeated codes, including the head
            // itself, are ignored.
            var current = OperationState.CurrentOrderCheck;
            if (current == null)
                SetCurrent(check, false);
            else if (current.OrderCheckCode != check.OrderCheckCode && !current.OrderCheckCodesLinked.Contains(check.OrderCheckCode))
            {
                current.OrderCheckCodesLinked.Add(check.OrderCheckCode);
                ShowCurrent();
            }

            return Task.CompletedTask;
        }

        private void RemoveFromSelection(OrderCheckModel selected)
        {
            var current = OperationState.CurrentOrderCheck;
            if (current == null)
                return;
            // Removing the head promotes the first linked code: 5 with [8, 3] becomes 8 with [3];
            // removing the last one leaves no check in hand.
            if (selected.OrderCheckCode == current.OrderCheckCode)
                OperationState.CurrentOrderCheck = current.OrderCheckCodesLinked.Count == 0 ? null
                    : new OrderCheckModel { OrderCheckCode = current.OrderCheckCodesLinked[0], OrderCheckCodesLinked = current.OrderCheckCodesLinked.Skip(1).ToList() };
            else
                current.OrderCheckCodesLinked.Remove(selected.OrderCheckCode);
            ShowCurrent();
        }

        /// <summary>
        /// Shows the check in hand and the selection, leaving out the checks no longer open.
        /// </summary>
        private void ShowCurrent()
        {
            var current = OperationState.CurrentOrderCheck;
            // The head is put before the linked codes, then checks that are not open and repeats
            // are removed. For example, 5 with links [8, 5, 3], with 5 and 3 open, gives [5, 3].
            var codes = current == null ? new List<int>() : new[] { current.OrderCheckCode }.Concat(current.OrderCheckCodesLinked)
                .Where(_openOrderChecks.ContainsKey).Distinct().ToList();
            // If the head changes, because the old one closed, launching stops, so cart lines
            // cannot silently go to a different check.
            if (codes.FirstOrDefault() != CurrentCode)
                _launchToOrderCheck = false;
            OperationState.CurrentOrderCheck = current = codes.Count == 0 ? null : new OrderCheckModel
            {
                OrderCheckCode = codes[0],
                TotalValue = _openOrderChecks[codes[0]].TotalValue,
                OrderCheckCodesLinked = codes.Skip(1).ToList()
            };
            // Totals come from the open-check dictionary, so every code kept in the selection has
            // an entry there.
            Refill(SelectedOrderChecks, codes.Select(c => new OrderCheckModel { OrderCheckCode = c, TotalValue = _openOrderChecks[c].TotalValue }));
            var check = current == null ? null : _openOrderChecks[current.OrderCheckCode];
            OrderCheckIsVisible = OrderCheckLinkIsEnable = current != null;
            MenuOrderCheckIsVisible = current != null || MultipleOrdersSelectIsVisible;
            OrderCheckLabel = check == null ? null : $"Comanda {check.OrderCheckCode:D4}" + (check.TableNumber == null ? string.Empty : $" - Mesa {check.TableNumber}");
            // Linked codes are shown with four digits after a plus, so [5, 3] shows "+ 0003".
            OrderCheckLink = codes.Count > 1 ? "+ " + string.Join(", ", codes.Skip(1).Select(c => c.ToString("D4"))) : null;
            OrderCheckHeadCount = check?.HeadCount ?? 0;
            Refill(OrderCheckLines, check == null ? new List<CartModel>() : LinesOf(check, false));
        }

        /// <summary>
        /// The check's items as lines and, to be paid, its couvert for each head and what its least
        /// consumption still asks.
        /// </summary>
        private List<CartModel> LinesOf(OrderCheck check, bool toPay)
        {
            // Cancelled items are left out, in both the view and the payment.
            var lines = (check.Items ?? Enumerable.Empty<OrderCheckItem>()).Where(i => !i.IsCancelled)
                .Select(i => OrderCheckLine(i.ProductId, i.ProductName, i.Quantity, i.SellValue, i.OrderCheckItemDate, i.SellerLogin, i.Observation, i.IsCombo)).ToList();
            if (!toPay)
                return Numbered(lines);
            // Least consumption is compared with items only, before couvert is added.
            var consumed = lines.Sum(l => l.TotalValue);
            var parameterization = _cache.Company?.Parameterization;
            // Couvert counts at least one head, so a group check with zero heads is still charged
            // once; both extra lines need their product set in the company parameterization.
            if (check.CouvertValue > 0 && parameterization?.ProductCouvertId != null)
                lines.Add(OrderCheckLine(parameterization.ProductCouvertId.Value, parameterization.ProductCouvertName, Math.Max(1, check.HeadCount), check.CouvertValue, DateTime.Now, null, null, false));
            // Only the shortfall is charged: a least consumption of 50.00 against 32.40 consumed
            // adds a line of 17.60.
            if (check.ConsumptionValue > consumed && parameterization?.ProductConsumptionId != null)
                lines.Add(OrderCheckLine(parameterization.ProductConsumptionId.Value, parameterization.ProductConsumptionName, 1, Math.Round(check.ConsumptionValue - consumed, 2), DateTime.Now, null, null, false));
            return Numbered(lines);
        }

        private static List<CartModel> Numbered(List<CartModel> lines)
        {
            // Numbers are positions from 1 in this list; FillSelected renumbers them when they go
            // into the cart.
            for (var i = 0; i < lines.Count; i++)
                lines[i].ItemId = i + 1;
            return lines;
        }

        private CartModel OrderCheckLine(Guid productId, string name, double quantity, double sellValue, DateTime time, string seller, string observation, bool isCombo) => new CartModel
        {
            Product = _cache.Products.FirstOrDefault(p => p.Id == productId),
            ProductName = name,
            Quantity = quantity,
            SellValue = sellValue,
            IsCombo = isCombo,
            Observation = observation,
            CompletedObservation = observation,
            OrderCheckItemTime = time,
            SellerLogin = seller
        };

        private async Task<OrderCheck> SaveOrderCheck(OrderCheck check)
        {
            // The total is recomputed from the non-cancelled items before every save, rounded to
            // two places.
            check.TotalValue = Math.Round((check.Items ?? Enumerable.Empty<OrderCheckItem>()).Where(i => !i.IsCancelled).Sum(i => i.TotalValue), 2);
            check.LastModifiedBy = OperationState.Operator?.OperatorLogin;
            // The query model is converted to the request model through JSON, so only properties
            // whose serialized names match carry over.
            var request = JsonSerializer.Deserialize<CreateOrderCheckHistoryRequest>(JsonSerializer.Serialize(check));
            var saved = await _api.SaveOrderCheck(_cache.Company.Id, request);
            // What the API returns decides whether the check is still open; a closing or
            // cancellation date on the saved copy removes it from the dictionary.
            if (saved.OrderCheckClosingDate == null && saved.CancellationDate == null)
                _openOrderChecks[saved.OrderCheckCode] = saved;
            else
                _openOrderChecks.Remove(saved.OrderCheckCode);
            // The map is rebuilt after every save, so tiles follow each change without a reload.
            BuildMap();
            return saved;
        }

        private static void Refill<T>(ObservableCollection<T> list, IEnumerable<T> items)
        {
            // Clear then Add, so bound views get a reset followed by one add per item.
            list.Clear();
            foreach (var item in items.ToList())
                list.Add(item);
        }

        #endregion

        #region Printing

        /// <summary>
        /// For the check in hand, every selected check is printed; any other check prints alone.
        /// </summary>
        private Task PrintOrderCheckList(OrderCheck check) => PrintLists(check.OrderCheckCode == CurrentCode
            ? SelectedOrderChecks.Select(s => _openOrderChecks[s.OrderCheckCode]).ToList()
            : new List<OrderCheck> { check });

        /// <summary>
        /// Each check's list: its lines, the service charge and what is to pay.
        /// </summary>
        private async Task PrintLists(List<OrderCheck> checks)
        {
            foreach (var check in checks)
            {
                // Lists use the payment lines, so couvert and the least-consumption shortfall
                // appear, and count in the subtotal.
                var lines = LinesOf(check, true);
                var subtotal = lines.Sum(l => l.TotalValue);
                var charges = ServiceChargesOf(lines);
                var text = new List<ObjectPrinter>
                {
                    PrintedLine($"CONTA - COMANDA {check.OrderCheckCode:D4}", PositionPrinterText.Center),
                    PrintedLine(_cache.Company?.TradingName ?? _cache.Company?.Name, PositionPrinterText.Center),
                    PrintedLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm"), PositionPrinterText.Center)
                };
                text.AddRange(lines.Select(l => PrintedLine($"{l.Quantity:0.###} x {l.ProductName} {l.TotalValue:C}", PositionPrinterText.Left)));
                text.Add(PrintedLine($"Subtotal: {subtotal:C}", PositionPrinterText.Right));
                text.AddRange(charges.Select(c => PrintedLine($"Taxa de serviço ({c.Value}%): {c.CalculatedValue:C}", PositionPrinterText.Right)));
                // The total is the subtotal plus every service charge. C formats amounts in the
                // current culture.
                text.Add(PrintedLine($"Total: {subtotal + charges.Sum(c => c.CalculatedValue):C}", PositionPrinterText.Right));
                // Printing stops at the first list that fails, and the multi-select mode is then
                // kept.
                if (!await PrintOrderCheckText(text))
                    return;
            }

            MultipleOrdersSelectIsVisible = false;
        }

        private static ObjectPrinter PrintedLine(string text, PositionPrinterText position) => new ObjectPrinter { Text = text ?? string.Empty, Position = position };

        /// <summary>
        /// Prints on the point of sale's printer and cuts; says so when there is none or it fails.
        /// </summary>
        private async Task<bool> PrintOrderCheckText(IEnumerable<ObjectPrinter> text)
        {
            var printer = ReceiptPrinter().PosPrinter();
            if (printer == null)
            {
                ShowAlert("Nenhuma impressora configurada neste ponto de venda.");
                return false;
            }

            var printed = true;
            foreach (var line in text)
                printed = await printer.Print(line) && printed;
            var cut = new List<string>();
            // The cut is sent whether or not the lines printed.
            printer.Guilhotine(3, ref cut);
            if (!printed)
                ShowAlert("A impressora não respondeu.");
            return printed;
        }

        #endregion

        #region Closing into the cart for payment

        /// <summary>
        /// Puts the items of the check in hand, and of those selected with it when isMultiple, into
        /// the cart to be paid as one sale; printList prints their lists instead.
        /// </summary>
        public Task FillSelectedOrderChecksItems(bool isMultiple, bool printList) => TryOrderCheck(() => FillSelected(isMultiple, printList));

        /// <summary>
        /// The checks' items go to payment, with their service charge in OperationState.
        /// </summary>
        public Task FillServiceCharges(bool isMultiple) => TryOrderCheck(async () =>
        {
            // Filling first sets _closingOrderChecks and _closingLines, which ChargeService needs.
            await FillSelected(isMultiple, false);
            ChargeService();
        });

        private async Task CloseOrderCheck(OrderCheck check)
        {
            // A check not in hand becomes the check in hand, which drops the previous selection,
            // so it is paid alone.
            if (check.OrderCheckCode != CurrentCode)
                SetCurrent(check, false);
            // It is paid with its linked checks only when the selection has any.
            await FillSelected(OperationState.CurrentOrderCheck?.OrderCheckCodesLinked.Count > 0, false);
            ChargeService();
        }

        private async Task FillSelected(bool isMultiple, bool printList)
        {
            await LoadOrderChecks();
            // The selection order is kept; without isMultiple only the check in hand is taken.
            // Every selected code is open, because ShowCurrent trimmed the selection during the
            // reload.
            var checks = SelectedOrderChecks.Take(isMultiple ? SelectedOrderChecks.Count : 1).Select(s => _openOrderChecks[s.OrderCheckCode]).ToList();
            if (printList)
            {
                await PrintLists(checks);
                return;
            }

            // Launching stops so the check's own items are not launched back into it.
            _launchToOrderCheck = false;
            // The lines of an earlier fill leave the cart first, so filling again does not
            // duplicate them.
            foreach (var line in _closingLines)
                cart.Remove(line);
            _closingOrderChecks = checks;
            _closingLines = new List<CartModel>();
            foreach (var check in checks)
                foreach (var line in LinesOf(check, true))
                {
                    // Cart numbering continues from _lastItemId, and each line keeps the id of its
                    // check.
                    line.ItemId = ++_lastItemId;
                    line.OrderCheckHistoryId = check.Id;
                    _closingLines.Add(line);
                    cart.Add(line);
                }

            UpdateTotals();
        }

        private void ChargeService()
        {
            // Without checks being closed, no charge is set and payment is not opened.
            if (_closingOrderChecks.Count == 0)
                return;
            OperationState.ServiceCharges = ServiceChargesOf(_closingLines);
            OperationState.RaisePropertyChanged(nameof(OperationState.ServiceCharges));
            GoToPaymentCommand.Execute();
        }

        /// <summary>
        /// The heads of the checks being paid, none when the sale pays no check.
        /// </summary>
        private int? ClosingHeadCount() => _closingOrderChecks.Count == 0 ? (int?)null : _closingOrderChecks.Sum(c => c.HeadCount);

        /// <summary>
        /// The sale paid the checks closed into the cart: they close, with their time of stay.
        /// </summary>
        private void CloseOrderChecksPaid()
        {
            // The ids are captured and the closing state cleared before the asynchronous work, so
            // a new sale starts clean even while the closes are still saving.
            var paid = _closingOrderChecks.Select(c => c.Id).ToList();
            _closingOrderChecks = new List<OrderCheck>();
            _closingLines = new List<CartModel>();
            if (paid.Count == 0)
                return;
            MultipleOrdersSelectIsVisible = false;
            // The close runs in the background; the reload means only checks still open are
            // closed.
            _ = TryOrderCheck(async () =>
            {
                await LoadOrderChecks();
                foreach (var check in _openOrderChecks.Values.Where(c => paid.Contains(c.Id)).ToList())
                {
                    // Hours are whole total hours and minutes the minute part: 1 hour 5 minutes
                    // gives "01:05".
                    var stay = DateTime.Now - check.OrderCheckOpeningDate;
                    check.Status = ClosedStatus;
                    check.OrderCheckClosingDate = DateTime.Now;
                    check.TimeOfStay = $"{(int)stay.TotalHours:00}:{stay.Minutes:00}";
                    // The closing date on the saved copy makes SaveOrderCheck remove each check
                    // from the open ones.
                    await SaveOrderCheck(check);
                }

                ShowCurrent();
            });
        }

        private static List<TaxaServicoOrderViewModel> ServiceChargesOf(List<CartModel> lines)
        {
            // Only lines whose product takes the charge count. For example, 45.50 with the charge
            // and 20.00 without give 4.55, and a total of 70.05 over all lines.
            var charge = Math.Round(lines.Where(l => l.Product?.ApplyServiceCharge == true).Sum(l => l.TotalValue) * ServiceChargeRate / 100, 2);
            // A zero charge gives an empty list rather than a zero entry.
            return charge <= 0 ? new List<TaxaServicoOrderViewModel>() : new List<TaxaServicoOrderViewModel>
            {
                new TaxaServicoOrderViewModel { Value = ServiceChargeRate, CalculatedValue = charge, CalculatedTotalValue = Math.Round(lines.Sum(l => l.TotalValue) + charge, 2) }
            };
        }

        #endregion

        #region Transfer

        /// <summary>
        /// The transfer's checks and items: the source, the other open checks (one of them dropped
        /// as the destination), the source's items and the destination's.
        /// </summary>
        public ObservableCollection<OrderCheckMapModel> TransferSourceOrderChecks { get; } = new ObservableCollection<OrderCheckMapModel>();
        public ObservableCollection<OrderCheckMapModel> TransferOrderChecks { get; } = new ObservableCollection<OrderCheckMapModel>();
        public ObservableCollection<OrderCheckItemModel> TransferSourceItems { get; } = new ObservableCollection<OrderCheckItemModel>();
        public ObservableCollection<OrderCheckItemModel> TransferDestinationItems { get; } = new ObservableCollection<OrderCheckItemModel>();

        public bool TransferIsVisible
        {
            get => _transferIsVisible;
            set => SetProperty(ref _transferIsVisible, value);
        }

        public IMvxCommand CloseTransferCommand { get; private set; }

        /// <summary>
        /// A check's tile and an item dragged, and the check dropped on the source's side or the
        /// destination's.
        /// </summary>
        public IMvxCommand SelectOrderCheck { get; private set; }
        public IMvxCommand SelectOrderCheckItem { get; private set; }
        public IMvxCommand UpdateOrderCheckTransfer { get; private set; }
        public OrderCheckItemModel ItemTransferSelected { get; set; }
        public OrderCheckMapModel OrderCheckSelected { get; set; }
        public bool DestinationAdded { get; set; }
        public bool TransferMenuIsEnabled { get; set; }
        public string TransferMenuText { get; set; }

        /// <summary>
        /// Starts the transfer of the check in hand, for an operator who may transfer.
        /// </summary>
        public void ExecuteTransferCommand(bool fromCart)
        {
            // The code is captured now, so the transfer starts from the check in hand at the
            // moment of the call.
            var code = CurrentCode;
            if (code == 0)
            {
                ShowAlert("Abra ou consulte a comanda de origem da transferência.");
                return;
            }

            _ = WithPermission("Transferir comanda", o => o.CanTransferOrderCheck, o => OnOrderCheck(code, check =>
            {
                // The authorizing operator is kept and recorded in each moved item's transfer
                // info; starting again forgets any earlier destination.
                _transferOperator = o;
                _transferSource = check;
                _transferDestination = null;
                TransferIsVisible = true;
                ShowTransfer();
                return Task.CompletedTask;
            }));
        }

        /// <summary>
        /// An item dropped on the destination's side goes to the destination, on the source's side
        /// back to the source.
        /// </summary>
        public void ExecuteUpdateOrderCheckItemsTransfer(OrderCheckItemModel item)
        {
            // The side is read when the drop happens, before the asynchronous move runs.
            var toDestination = DestinationAdded;
            _ = TryOrderCheck(() => MoveItems(toDestination, new[] { item.Id }, false));
        }

        public void ShowAlertTransferCombo() => ShowAlert("Um item de combo só passa a outra comanda com a comanda inteira.");

        /// <summary>
        /// A check dropped on the destination's side is the destination, or when it is the source
        /// its whole content goes there; dropped on the source's side it is the source.
        /// </summary>
        private async Task DropOrderCheck(OrderCheckMapModel tile)
        {
            // The reload and ShowTransfer swap the source and destination for fresh open copies,
            // or for null when they closed.
            await LoadOrderChecks();
            ShowTransfer();
            _openOrderChecks.TryGetValue(tile.OrderCheckCode, out var check);
            if (check == null)
                return;
            // Dropping the source itself on the destination side moves all its items and marks it
            // transferred.
            if (DestinationAdded && check.OrderCheckCode == _transferSource?.OrderCheckCode)
                await MoveItems(true, (check.Items ?? Enumerable.Empty<OrderCheckItem>()).Select(i => i.Id).ToList(), true);
            else if (DestinationAdded)
                _transferDestination = check;
            else
            {
                _transferSource = check;
                // A check cannot be both sides: making it the source clears it as the destination.
                if (_transferDestination?.OrderCheckCode == check.OrderCheckCode)
                    _transferDestination = null;
            }

            ShowTransfer();
        }

        private async Task MoveItems(bool toDestination, ICollection<Guid> ids, bool wholeCheck)
        {
            await LoadOrderChecks();
            ShowTransfer();
            // The direction picks the sides: toward the destination moves from the source,
            // otherwise back from the destination.
            var from = toDestination ? _transferSource : _transferDestination;
            var to = toDestination ? _transferDestination : _transferSource;
            if (from == null || to == null)
            {
                ShowAlert("Arraste para o destino a comanda que recebe os itens.");
                return;
            }

            // Items cannot leave or enter a blocked check; the alert names the blocked one,
            // checking the receiver first.
            if (to.IsBlocked || from.IsBlocked)
            {
                ShowAlert($"A comanda {(to.IsBlocked ? to : from).OrderCheckCode:D4} está bloqueada.");
                return;
            }

            var now = DateTime.Now;
            var moved = (from.Items ?? Enumerable.Empty<OrderCheckItem>()).Where(i => ids.Contains(i.Id)).ToList();
            foreach (var item in moved)
            {
                // Each moved item is pointed at the receiving check and stamped with both codes,
                // one time and the authorizing operator.
                item.OrderCheckId = to.Id;
                item.TransferInfo = new OrderCheck.OrderCheckHistoryItemTransferInfo
                {
                    Id = Guid.NewGuid(),
                    OrderCheckOriginCode = from.OrderCheckCode,
                    OrderCheckDestinyCode = to.OrderCheckCode,
                    OrderCheckItemDate = now,
                    CollaboratorId = _transferOperator?.Id ?? Guid.Empty
                };
            }

            from.Items = from.Items.Except(moved).ToList();
            to.Items = (to.Items ?? Enumerable.Empty<OrderCheckItem>()).Concat(moved).ToList();
            to.LastItemTime = now;
            // The emptied source gets a closing date, so SaveOrderCheck removes it from the open
            // checks.
            if (wholeCheck)
            {
                from.Status = TransferredStatus;
                from.OrderCheckClosingDate = now;
            }

            // The receiver is saved first, and its saved copy replaces the local one, so it is
            // current when it becomes the new source below.
            to = await SaveOrderCheck(to);
            await SaveOrderCheck(from);
            if (wholeCheck)
            {
                // If the emptied check was in hand, the receiver takes its place and keeps its
                // launch flag, so launching goes on into the check that now holds the items.
                if (from.OrderCheckCode == CurrentCode)
                    SetCurrent(to, _launchToOrderCheck);
                _transferSource = to;
                _transferDestination = null;
            }

            ShowTransfer();
            ShowCurrent();
        }

        private void ShowTransfer()
        {
            // A transfer side that is no longer open becomes null, which ends it as a source or
            // destination.
            OrderCheck Open(OrderCheck check) => check != null && _openOrderChecks.TryGetValue(check.OrderCheckCode, out var open) ? open : null;
            IEnumerable<OrderCheckItemModel> ItemsOf(OrderCheck check) => (check?.Items ?? Enumerable.Empty<OrderCheckItem>()).Where(i => !i.IsCancelled)
                .Select(i => new OrderCheckItemModel
                {
                    Id = i.Id,
                    ProductShortName = _cache.Products.FirstOrDefault(p => p.Id == i.ProductId)?.ShortName ?? i.ProductName,
                    TotalValue = i.TotalValue,
                    IsCombo = i.IsCombo
                });

            _transferSource = Open(_transferSource);
            _transferDestination = Open(_transferDestination);
            Refill(TransferSourceOrderChecks, _transferSource == null ? new OrderCheckMapModel[0] : new[] { Tile(ConfigOf(_transferSource.OrderCheckCode), _transferSource.OrderCheckCode) });
            // Possible destinations exclude the source and any blocked check, and are ordered by
            // code.
            Refill(TransferOrderChecks, _openOrderChecks.Values.Where(c => c.OrderCheckCode != _transferSource?.OrderCheckCode && !c.IsBlocked)
                .OrderBy(c => c.OrderCheckCode).Select(c => Tile(ConfigOf(c.OrderCheckCode), c.OrderCheckCode)));
            Refill(TransferSourceItems, ItemsOf(_transferSource));
            Refill(TransferDestinationItems, ItemsOf(_transferDestination));
        }

        #endregion
    }
}
