/*
 * Handles the USB permission broadcast that MainActivity requests. When access is granted, it
 * opens the device and registers a PrinterChooser for it in the MvvmCross container. MainActivity
 * also calls AfterGetUsbPermission directly when permission already exists.
 */
using System;
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.Widget;
using Draberix.Pdv.Mobile.Android.Printer;
using Draberix.Solus.Pdv.Application.Printer;
using MvvmCross;

namespace Draberix.Pdv.Mobile.Android
{
    [BroadcastReceiver]
    public class MyUsbPermissionActionReceiver : BroadcastReceiver
    {
        const string ACTION_USB_PERMISSION = "com.draberix.pdv.mobile.USB_PERMISSION";

        /// <summary>
        /// Android can create the receiver through this constructor. In that case UsbManager stays
        /// null and OpenUsbDevice gets no connection.
        /// </summary>
        public MyUsbPermissionActionReceiver()
        {
        }

        public MyUsbPermissionActionReceiver(UsbManager usbManager, Activity activity, Context context)
        {
            UsbManager = usbManager;
            Context = context;
            Activity = activity;
        }
        public UsbManager UsbManager;
        public Context Context;
        public Activity Activity;

        public override void OnReceive(Context context, Intent intent)
        {
            var action = intent.Action;
            if (ACTION_USB_PERMISSION.Equals(action))
            {
                var usbDevice = (UsbDevice)intent.GetParcelableExtra("device");
                // The system puts the device and a granted flag in the intent, and a missing flag
                // counts as denied.
                if (intent.GetBooleanExtra("permission", false))
                {
                    if (usbDevice != null)
                        AfterGetUsbPermission(usbDevice);
                }
                else
                {
                    Toast.MakeText(context, "Permission denied for device" + usbDevice, ToastLength.Long)?.Show();
                }
            }
        }

        public void AfterGetUsbPermission(UsbDevice usbDevice)
        {
            OpenUsbDevice(usbDevice);
        }

        public void OpenUsbDevice(UsbDevice usbDevice)
        {
            // Uses interface 0 and its endpoint 1 as the write endpoint, and claims the interface
            // without forcing the kernel driver off. A null device or manager leaves these values
            // null, yet a PrinterChooser is still registered with them.
            var connection = usbDevice != null ? UsbManager?.OpenDevice(usbDevice) : null;
            var usbInterface = usbDevice?.GetInterface(0);
            var writeEndpoint = usbInterface?.GetEndpoint(1);

            if (connection != null)
                connection.ClaimInterface(usbInterface, false);

            var printerChooser = new PrinterChooser(connection, writeEndpoint, Activity, Context);
            Mvx.IoCProvider.RegisterSingleton<IPrinterChooser>(printerChooser);
        }
    }
}
