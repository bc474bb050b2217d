/*
 * Implements IPrinterDevice by forwarding each call to static methods of Termica. The constructor
 * registers the Android context and opens the printer connection before any print or cut call is
 * made. Each print method wraps Termica's integer status in an already-completed Task that is true
 * only when the status is zero.
 */
using Android.Content;
using Android.Hardware.Usb;
using Com.Elgin.E1.Impressora;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Printer.Application.Services;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Draberix.Printer.AndroidElginM8.Infrastructure
{
    public class AndroidElginM8PrinterDevice : IPrinterDevice
    {
        public AndroidElginM8PrinterDevice(UsbDeviceConnection connection, UsbEndpoint usbEndpoint, Context context)
        {
            Termica.SetContext(context);
            // Runs after SetContext, so the context is registered before the connection is opened.
            Termica.AbreConexaoImpressora(6, "M8", "", 0);
        }

        public void Guilhotine(int lines, ref List<string> textList)
        {
            Termica.Corte(lines);
        }
        public Task<bool> Print(ObjectPrinter text)
        {
            // Only Left maps to 0; every other PositionPrinterText value maps to 1.
            int alignment = text.Position == PositionPrinterText.Left ? 0 : 1;
            int response = Termica.ImpressaoTexto(text.Text, alignment, 0, 0);
            return Task.FromResult(response == 0);
        }
        public Task<bool> PrintBarcode(string text, string deviceName)
        {
            // Position 1 is set before each barcode print, separately from any ObjectPrinter
            // alignment.
            Termica.DefinePosicao(1);
            // The caller's text is prefixed with "{C", so "123" is sent as "{C123".
            int result = Termica.ImpressaoCodigoBarras(8, "{C" + text, 60, 4, 4);
            return Task.FromResult(result == 0);
        }
        public Task<bool> PrintQrCode(string text, string deviceName)
        {
            Termica.DefinePosicao(1);
            int result = Termica.ImpressaoQRCode(text, 4, 2);
            return Task.FromResult(result == 0);
        }
    }
}
