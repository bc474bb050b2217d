using System.Collections.Generic;
using System.Threading.Tasks;
using Draberix.Printer.Application.Models;

namespace Draberix.Printer.Application.Services
{
    /// <summary>
    /// A receipt printer: each print returns whether the printer took it.
    /// </summary>
    public interface IPrinterDevice
    {
        void Guilhotine(int lines, ref List<string> textList);
        Task<bool> Print(ObjectPrinter text);
        Task<bool> PrintBarcode(string text, string deviceName);
        Task<bool> PrintQrCode(string text, string deviceName);
    }
}
