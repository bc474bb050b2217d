/*
 * Maps a printer type to a new printer device, built from the USB connection, endpoint, activity
 * and context captured at construction. The class is registered through the Xamarin.Forms
 * dependency attribute. Each ChoosePrinter call returns a fresh device, and any unlisted type
 * falls back to the Sunmi internal printer.
 */
using Android.Content;
using Android.Hardware.Usb;
using Android.Runtime;
using Draberix.Pdv.Mobile.Android.Printer;
using Draberix.Printer.AndroidBluetooth.Infrastructure;
using Draberix.Printer.AndroidElginM8.Infrastructure;
using Draberix.Printer.AndroidUsb.Infrastructure;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Services;
using Draberix.Printer.NanoGertec.Infrastructure;
using Draberix.Printer.NanoSunmi.Infrastructure;
using Draberix.Solus.Pdv.Application.Printer;

[assembly: global::Xamarin.Forms.Dependency(typeof(PrinterChooser))]
namespace Draberix.Pdv.Mobile.Android.Printer
{
    public class PrinterChooser : IPrinterChooser
    {
        private readonly Context _context;

        /// <summary>
        /// The Gertec, USB and Elgin M8 devices all receive this same connection and the endpoint
        /// below.
        /// </summary>
        private readonly UsbDeviceConnection _usbDeviceConnection;

        private readonly UsbEndpoint _usbEndpoint;

        /// <summary>
        /// Only the Elgin M8 device uses the activity, and it gets it in place of the context.
        /// </summary>
        private readonly global::Android.App.Activity _activity;

        public PrinterChooser(UsbDeviceConnection connection, UsbEndpoint usbEndpoint, global::Android.App.Activity activity, Context context)
        {
            _context = context;
            _usbDeviceConnection = connection;
            _usbEndpoint = usbEndpoint;
            _activity = activity;
        }

        public IPrinterDevice ChoosePrinter(PrinterType printerType)
        {
            switch (printerType)
            {
                case PrinterType.NanoSunmi:
                    return new SunmiInternalPrinterDevice(_context);
                case PrinterType.NanoGertec:
                    return new GertecInternalPrinterDevice(_usbDeviceConnection, _usbEndpoint, _context);
                case PrinterType.Usb:
                    return new AndroidUsbPrinterDevice(_usbDeviceConnection, _usbEndpoint,_context);
                // Bluetooth receives only the context; the stored USB connection and endpoint are
                // not passed.
                case PrinterType.Bluetooth:
                    return new AndroidBluetoothPrinterDevice(this._context);
                case PrinterType.AndroidElginM8:
                    return new AndroidElginM8PrinterDevice( _usbDeviceConnection, _usbEndpoint, this._activity);
                // An unlisted type gets the same device as NanoSunmi, so every printer type maps
                // to some device.
                default:
                    return new SunmiInternalPrinterDevice(this._context);
            }
        }
    }
}
