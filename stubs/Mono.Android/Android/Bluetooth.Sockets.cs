// Stand-in for Android.Bluetooth.BluetoothSocket and Java.Util.UUID (Mono.Android), for the
// platform side's Bluetooth printer connection: an RFCOMM socket to a paired device. No radio is
// here (the adapter has no paired device), so a socket connects at once and keeps what it is sent.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Android.Bluetooth
{
    public static class BluetoothDeviceSockets
    {
        public static BluetoothSocket CreateRfcommSocketToServiceRecord(this BluetoothDevice device, Java.Util.UUID uuid)
        {
            return new BluetoothSocket(device ?? throw new ArgumentNullException(nameof(device)), uuid);
        }
    }

    public class BluetoothSocket : IDisposable
    {
        internal BluetoothSocket(BluetoothDevice device, Java.Util.UUID uuid)
        {
            RemoteDevice = device;
        }

        public BluetoothDevice RemoteDevice { get; }

        public bool IsConnected { get; private set; }

        public Stream OutputStream { get; } = new MemoryStream();

        public Task ConnectAsync()
        {
            IsConnected = true;
            return Task.CompletedTask;
        }

        public void Close() => IsConnected = false;

        public void Dispose() => Close();
    }
}

namespace Java.Util
{
    public sealed class UUID
    {
        readonly Guid value;

        UUID(Guid value) { this.value = value; }

        public static UUID FromString(string name) => new UUID(Guid.Parse(name));

        public override string ToString() => value.ToString();
    }
}
