using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Printer.Application.Services;
using Draberix.Solus.Pdv.Application.Models;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Solus.Pdv.Application.Printer
{
    /// <summary>
    /// The receipt of a sale, printed on the point of sale's printer: the company, the items, the
    /// totals, the payments and the change, the observation. Everything comes from the sale as sent
    /// to the ERP API and from the loaded cache, so a kept sale can be printed again.
    /// </summary>
    public class SaleReceiptPrinter
    {
        private const int Width = 32;

        private readonly IPrinterChooser _chooser;
        private readonly PosCache _cache;
        private readonly OperationState _state;

        public SaleReceiptPrinter(IPrinterChooser chooser, PosCache cache, OperationState state)
        {
            _chooser = chooser;
            _cache = cache;
            _state = state;
        }

        /// <summary>
        /// Prints the receipt; true when it was printed, or when the point of sale has no printer.
        /// False when the printer is unknown, of an unknown type, or did not take a line.
        /// </summary>
        public async Task<bool> Print(PosSaleRequest sale)
        {
            var pos = _state.Pos;
            if (pos == null || !pos.IsPrinterInstalled)
                return true;
            var device = PosPrinter();
            if (device == null)
                return false;

            var lines = Lines(sale).ToList();
            foreach (var line in lines)
                if (!await device.Print(line))
                    return false;
            var texts = lines.Select(l => l.Text).ToList();
            device.Guilhotine(3, ref texts);
            return true;
        }

        /// <summary>
        /// The driver of the point of sale's printer; null when it has none installed, or its
        /// printer is unknown or of an unknown type.
        /// </summary>
        public IPrinterDevice PosPrinter()
        {
            var printer = _cache.Printers.FirstOrDefault(p => p.Id == _state.Pos?.PrinterId);
            if (_state.Pos?.IsPrinterInstalled != true || _chooser == null || printer == null || !Enum.TryParse(printer.PrinterTypeName, true, out PrinterType type))
                return null;
            return _chooser.ChoosePrinter(type);
        }

        private IEnumerable<ObjectPrinter> Lines(PosSaleRequest sale)
        {
            var company = _cache.Company;
            var separator = new string('-', Width);
            yield return Center(company?.TradingName ?? company?.Name);
            if (!string.IsNullOrEmpty(company?.DocumentNumber))
                yield return Center("CNPJ/CPF " + company.DocumentNumber);
            var address = company?.MainAddress;
            if (address != null)
                yield return Center($"{address.AddressLine1}, {address.AddressNumber} - {address.CityName}/{address.StateAcronym}");
            yield return Left(separator);
            yield return Center("COMPROVANTE DE VENDA");
            yield return Left(Columns($"POS {_state.Pos?.Code}", sale.EmissionDate.ToString("dd/MM/yyyy HH:mm", CultureInfo.CurrentCulture)));
            yield return Left(separator);
            foreach (var item in sale.Items ?? new List<PosSaleRequest.SaleItem>())
            {
                yield return Left(item.ProductName);
                yield return Left(Columns($"  {item.Quantity.ToString("0.###", CultureInfo.CurrentCulture)} {item.ProductUnitAcronym} x {Money(item.SellValue)}", Money(item.TotalValue)));
            }
            yield return Left(separator);
            yield return Left(Columns("Subtotal", Money(sale.BuyValue)));
            if (sale.DiscountValue > 0)
                yield return Left(Columns("Desconto", "-" + Money(sale.DiscountValue)));
            if (sale.AdditionValue > 0)
                yield return Left(Columns("Acréscimo", Money(sale.AdditionValue)));
            yield return Left(Columns("TOTAL R$", Money(sale.TotalValue)));
            foreach (var payment in sale.PaymentForms ?? new List<PosSaleRequest.SalePaymentForm>())
                yield return Left(Columns(_cache.PaymentForms.FirstOrDefault(f => f.Id == payment.PaymentFormId)?.Name ?? "Pagamento", Money(payment.Value)));
            if (sale.ChangeValue > 0)
                yield return Left(Columns("Troco", Money(sale.ChangeValue)));
            yield return Left(separator);
            if (!string.IsNullOrWhiteSpace(sale.Observation))
                yield return Left(sale.Observation);
            var cashier = _cache.Operators.FirstOrDefault(o => o.Id == sale.OperatorId);
            if (cashier != null)
                yield return Left("Operador: " + cashier.Name);
        }

        private static string Money(double value) => value.ToString("N2", CultureInfo.CurrentCulture);

        /// <summary>
        /// The label on the left and the value on the right of one line.
        /// </summary>
        private static string Columns(string label, string value) => label + new string(' ', Math.Max(1, Width - label.Length - value.Length)) + value;

        private static ObjectPrinter Left(string text) => new ObjectPrinter { Text = text ?? string.Empty, Position = PositionPrinterText.Left };

        private static ObjectPrinter Center(string text) => new ObjectPrinter { Text = text ?? string.Empty, Position = PositionPrinterText.Center };
    }
}
