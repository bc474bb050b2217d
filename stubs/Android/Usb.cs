// Stand-in for the Android host: Android.Hardware.Usb. The host attaches devices and answers
// permission requests; a connection keeps the bytes written to it.
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Hardware.Usb
{
    public sealed class UsbManager : Java.Lang.Object
    {
        public const string ExtraDevice = "device";
        public const string ExtraPermissionGranted = "permission";

        private readonly HashSet<UsbDevice> _granted = new HashSet<UsbDevice>();
        private readonly List<(UsbDevice Device, PendingIntent Intent)> _requests = new List<(UsbDevice, PendingIntent)>();

        /// <summary>The attached devices by name; the host attaches one by adding it.</summary>
        public IDictionary<string, UsbDevice> DeviceList { get; } = new Dictionary<string, UsbDevice>();

        /// <summary>The devices whose permission request still waits for the user's answer.</summary>
        public IList<UsbDevice> PendingPermissionRequests
        {
            get { lock (_requests) return _requests.ConvertAll(r => r.Device); }
        }

        public bool HasPermission(UsbDevice device)
        {
            lock (_requests) return _granted.Contains(device);
        }

        public void RequestPermission(UsbDevice device, PendingIntent pi)
        {
            lock (_requests) _requests.Add((device, pi));
            if (HasPermission(device))
                SetPermission(device, true);
        }

        /// <summary>
        /// The user's answer for the device: it is kept, and each pending request for it gets its
        /// broadcast with the device and the answer.
        /// </summary>
        public void SetPermission(UsbDevice device, bool granted)
        {
            List<(UsbDevice Device, PendingIntent Intent)> answered;
            lock (_requests)
            {
                if (granted) _granted.Add(device); else _granted.Remove(device);
                answered = _requests.FindAll(r => r.Device == device);
                _requests.RemoveAll(r => r.Device == device);
            }
            foreach (var request in answered)
                request.Intent.Send(new Intent((string)null).PutExtra(ExtraDevice, device).PutExtra(ExtraPermissionGranted, granted));
        }

        /// <summary>The connections the app opened, each keeping what was written to it.</summary>
        public IList<UsbDeviceConnection> Connections { get; } = new List<UsbDeviceConnection>();

        public UsbDeviceConnection OpenDevice(UsbDevice device)
        {
            var connection = new UsbDeviceConnection(device);
            lock (Connections)
                Connections.Add(connection);
            return connection;
        }
    }

    public sealed class UsbDevice : Java.Lang.Object, IParcelable
    {
        private readonly UsbInterface[] _interfaces;

        public UsbDevice(string deviceName, string productName, params UsbInterface[] interfaces)
        {
            DeviceName = deviceName;
            ProductName = productName;
            _interfaces = interfaces;
        }

        public string DeviceName { get; }

        public string ProductName { get; }

        public int InterfaceCount => _interfaces.Length;

        public UsbInterface GetInterface(int index) => _interfaces[index];

        public override string ToString() => "UsbDevice[mName=" + DeviceName + ",mProductName=" + ProductName + "]";
    }

    public sealed class UsbInterface : Java.Lang.Object
    {
        private readonly UsbEndpoint[] _endpoints;

        public UsbInterface(params UsbEndpoint[] endpoints)
        {
            _endpoints = endpoints;
        }

        public int EndpointCount => _endpoints.Length;

        public UsbEndpoint GetEndpoint(int index) => _endpoints[index];
    }

    public sealed class UsbEndpoint : Java.Lang.Object
    {
    }

    public sealed class UsbDeviceConnection : Java.Lang.Object
    {
        private readonly MemoryStream _written = new MemoryStream();
        private bool _closed;

        public UsbDeviceConnection(UsbDevice device)
        {
            Device = device;
        }

        public UsbDevice Device { get; }

        public IList<UsbInterface> ClaimedInterfaces { get; } = new List<UsbInterface>();

        /// <summary>Every byte written by bulk transfer, in order.</summary>
        public byte[] Written
        {
            get { lock (_written) return _written.ToArray(); }
        }

        public bool ClaimInterface(UsbInterface usbInterface, bool force)
        {
            ClaimedInterfaces.Add(usbInterface);
            return true;
        }

        public int BulkTransfer(UsbEndpoint endpoint, byte[] buffer, int length, int timeout)
        {
            if (_closed)
                return -1;
            lock (_written) _written.Write(buffer, 0, length);
            return length;
        }

        public void Close() => _closed = true;
    }
}
