using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Services;

namespace Draberix.Solus.Pdv.Application.Printer
{
    /// <summary>
    /// Hands out the receipt printer driver for a kind of printer.
    /// </summary>
    public interface IPrinterChooser
    {
        IPrinterDevice ChoosePrinter(PrinterType printerType);
    }
}
