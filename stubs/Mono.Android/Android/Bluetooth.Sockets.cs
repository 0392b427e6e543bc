// Stand-in for Android.Bluetooth.BluetoothSocket and Java.Util.UUID (Mono.Android), for the
// platform side's Bluetooth printer connection: an RFCOMM socket to a paired device. No radio is
// here, so a device's address is a TCP address (host:port, see BluetoothAdapter.DevicesVariable)
// and a socket sends what it is given there.
using System;
using System.IO;
using System.Net.Sockets;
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
        readonly TcpClient client = new TcpClient();

        internal BluetoothSocket(BluetoothDevice device, Java.Util.UUID uuid)
        {
            RemoteDevice = device;
        }

        public BluetoothDevice RemoteDevice { get; }

        public bool IsConnected => client.Connected;

        /// <summary>Throws until the socket is connected.</summary>
        public Stream OutputStream => client.GetStream();

        public Task ConnectAsync()
        {
            var address = RemoteDevice.Address;
            var colon = address.LastIndexOf(':');
            return client.ConnectAsync(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
        }

        public void Close() => client.Close();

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
