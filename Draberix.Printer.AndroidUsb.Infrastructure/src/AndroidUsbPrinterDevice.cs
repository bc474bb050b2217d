using Android.Content;
using Android.Hardware.Usb;

namespace Draberix.Printer.AndroidUsb.Infrastructure
{
    /// <summary>
    /// An ESC/POS printer on USB: the bytes go to its bulk OUT endpoint. Without a connection
    /// nothing prints.
    /// </summary>
    public class AndroidUsbPrinterDevice : EscPosPrinterDevice
    {
        private const int TimeOut = 5000;
        private readonly UsbDeviceConnection _connection;
        private readonly UsbEndpoint _usbEndpoint;

        public AndroidUsbPrinterDevice(UsbDeviceConnection connection, UsbEndpoint usbEndpoint, Context context)
        {
            _connection = connection;
            _usbEndpoint = usbEndpoint;
        }

        protected override bool Send(byte[] data)
        {
            return _connection?.BulkTransfer(_usbEndpoint, data, data.Length, TimeOut) == data.Length;
        }
    }
}
