// Stand-in for the Android host: Android.Bluetooth. The host pairs devices; a device's RFCOMM
// socket reads the frames the host queues on it and keeps what is written to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Java.Util;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        /// <summary>The device's adapter; a host or test may put another in place.</summary>
        public static BluetoothAdapter DefaultAdapter { get; set; } = new BluetoothAdapter();

        /// <summary>The paired devices; the host pairs one by adding it.</summary>
        public ICollection<BluetoothDevice> BondedDevices { get; } = new List<BluetoothDevice>();
    }

    public enum MajorDeviceClass
    {
        Misc = 0x0000,
        Computer = 0x0100,
        Phone = 0x0200,
        Imaging = 0x0600,
        Uncategorized = 0x1F00
    }

    public sealed class BluetoothClass : Java.Lang.Object
    {
        internal BluetoothClass(MajorDeviceClass majorDeviceClass)
        {
            MajorDeviceClass = majorDeviceClass;
        }

        public MajorDeviceClass MajorDeviceClass { get; }
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        public BluetoothDevice(string name, MajorDeviceClass majorDeviceClass = MajorDeviceClass.Uncategorized)
        {
            Name = name;
            BluetoothClass = new BluetoothClass(majorDeviceClass);
        }

        public string Name { get; }

        public BluetoothClass BluetoothClass { get; }

        /// <summary>The socket the device answers on.</summary>
        public BluetoothSocket Socket { get; set; } = new BluetoothSocket();

        public BluetoothSocket CreateRfcommSocketToServiceRecord(UUID uuid)
        {
            Socket.ServiceUuid = uuid;
            return Socket;
        }
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        private readonly MemoryStream _written = new MemoryStream();

        public BluetoothSocket()
        {
            InputStream = new FrameStream(this);
            OutputStream = _written;
        }

        /// <summary>The frames the remote device sends, one for each read.</summary>
        public ConcurrentQueue<byte[]> Frames { get; } = new ConcurrentQueue<byte[]>();

        /// <summary>When set, Connect fails as with a device out of reach.</summary>
        public bool RefuseConnection { get; set; }

        public UUID ServiceUuid { get; internal set; }

        public bool IsConnected { get; private set; }

        public Stream InputStream { get; set; }

        public Stream OutputStream { get; set; }

        /// <summary>Every byte written to the default output stream.</summary>
        public byte[] Written => _written.ToArray();

        public void Connect()
        {
            if (RefuseConnection)
                throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
            IsConnected = true;
        }

        public void Close() => IsConnected = false;

        private sealed class FrameStream : Stream
        {
            private readonly BluetoothSocket _socket;
            private byte[] _rest = Array.Empty<byte>();

            public FrameStream(BluetoothSocket socket)
            {
                _socket = socket;
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

            /// <summary>Returns the next frame, or 0 bytes when the device sent nothing.</summary>
            public override int Read(byte[] buffer, int offset, int count)
            {
                if (!_socket.IsConnected)
                    throw new Java.IO.IOException("socket closed");
                if (_rest.Length == 0 && !_socket.Frames.TryDequeue(out _rest))
                    _rest = Array.Empty<byte>();
                int read = Math.Min(count, _rest.Length);
                Array.Copy(_rest, 0, buffer, offset, read);
                _rest = _rest[read..];
                return read;
            }

            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        }
    }
}
