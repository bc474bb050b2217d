// Stand-in for the Sunmi built-in printer service: binding hands over the printer, which keeps
// the raw bytes sent to it.
using System.IO;
using Android.Content;

namespace Com.Sunmi.Peripheral.Printer
{
    public abstract class InnerPrinterCallback
    {
        public abstract void OnConnected(SunmiPrinterService service);
    }

    public sealed class InnerPrinterManager
    {
        public static InnerPrinterManager Instance { get; } = new InnerPrinterManager();

        /// <summary>The device's built-in printer; a host or test may put another in place.</summary>
        public SunmiPrinterService Printer { get; set; } = new SunmiPrinterService();

        public bool BindService(Context context, InnerPrinterCallback callback)
        {
            callback.OnConnected(Printer);
            return true;
        }
    }

    public sealed class SunmiPrinterService
    {
        private readonly MemoryStream _received = new MemoryStream();

        /// <summary>Every byte sent to the printer, in order.</summary>
        public byte[] Received
        {
            get { lock (_received) return _received.ToArray(); }
        }

        public void SendRAWData(byte[] data)
        {
            lock (_received) _received.Write(data, 0, data.Length);
        }
    }
}
