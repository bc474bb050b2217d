/*
 * Sends ESC/POS bytes to a Bluetooth printer. On every send it picks the first paired device whose
 * major class is imaging, opens an RFCOMM socket to the standard Serial Port Profile UUID, writes
 * and flushes the whole buffer, then closes. No link is kept between jobs, and the context is not
 * used.
 */
using Android.Bluetooth;
using Android.Content;
using Draberix.Printer.AndroidUsb.Infrastructure;
using Java.Util;
using System.Linq;

namespace Draberix.Printer.AndroidBluetooth.Infrastructure
{
    /// <summary>
    /// An ESC/POS printer on Bluetooth: the paired device of the imaging class, reached as a serial
    /// (RFCOMM) link for each job.
    /// </summary>
    public class AndroidBluetoothPrinterDevice : EscPosPrinterDevice
    {
        private static readonly UUID SerialPort = UUID.FromString("00001101-0000-1000-8000-00805f9b34fb");

        public AndroidBluetoothPrinterDevice(Context context)
        {
        }

        protected override bool Send(byte[] data)
        {
            BluetoothDevice printer = BluetoothAdapter.DefaultAdapter?.BondedDevices?
                .FirstOrDefault(bd => bd.BluetoothClass?.MajorDeviceClass == MajorDeviceClass.Imaging);
            // Having no adapter, no paired devices or no imaging device all end here as a failed
            // print.
            if (printer == null)
                return false;

            using (BluetoothSocket socket = printer.CreateRfcommSocketToServiceRecord(SerialPort))
            {
                try
                {
                    socket.Connect();
                    socket.OutputStream.Write(data, 0, data.Length);
                    socket.OutputStream.Flush();
                    return true;
                }
                catch (Java.IO.IOException)
                {
                    return false;
                }
                finally
                {
                    // Runs after both success and an IOException; the using block then disposes
                    // the socket.
                    socket.Close();
                }
            }
        }
    }
}
