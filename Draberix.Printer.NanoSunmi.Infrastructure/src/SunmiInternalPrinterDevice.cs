/*
 * Drives the Sunmi built-in printer through its printer service, which the constructor asks to
 * bind. Binding completes later in the callback, which stores the service on this device. Until
 * then every Send returns false and its bytes are dropped.
 */
using Android.Content;
using Com.Sunmi.Peripheral.Printer;
using Draberix.Printer.AndroidUsb.Infrastructure;

namespace Draberix.Printer.NanoSunmi.Infrastructure
{
    /// <summary>
    /// The Sunmi terminal's built-in printer: its service, bound through the context, takes the
    /// ESC/POS bytes as raw data.
    /// </summary>
    public class SunmiInternalPrinterDevice : EscPosPrinterDevice
    {
        private SunmiPrinterService _printerService;

        public SunmiInternalPrinterDevice(Context context)
        {
            InnerPrinterManager.Instance.BindService(context, new PrinterConnection(this));
        }

        protected override bool Send(byte[] data)
        {
            if (_printerService == null)
                return false;
            _printerService.SendRAWData(data);
            // True only means the bytes were handed to the service; no result is read back.
            return true;
        }

        private sealed class PrinterConnection : InnerPrinterCallback
        {
            private readonly SunmiInternalPrinterDevice _device;

            public PrinterConnection(SunmiInternalPrinterDevice device)
            {
                _device = device;
            }

            public override void OnConnected(SunmiPrinterService service)
            {
                _device._printerService = service;
            }
        }
    }
}
