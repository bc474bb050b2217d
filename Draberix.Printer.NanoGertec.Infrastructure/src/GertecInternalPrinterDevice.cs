using Android.Content;
using Android.Hardware.Usb;
using Draberix.Printer.AndroidUsb.Infrastructure;

namespace Draberix.Printer.NanoGertec.Infrastructure
{
    /// <summary>
    /// The Gertec terminal's built-in printer, an ESC/POS printer on its internal USB link.
    /// </summary>
    public class GertecInternalPrinterDevice : AndroidUsbPrinterDevice
    {
        public GertecInternalPrinterDevice(UsbDeviceConnection connection, UsbEndpoint usbEndpoint, Context context)
            : base(connection, usbEndpoint, context)
        {
        }
    }
}
