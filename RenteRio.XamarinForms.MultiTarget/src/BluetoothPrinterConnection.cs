using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Bluetooth;
using RenteRio.XamarinForms.Printing;

[assembly: Xamarin.Forms.Dependency(typeof(RenteRio.XamarinForms.MultiTarget.BluetoothPrinterConnection))]
namespace RenteRio.XamarinForms.MultiTarget
{
    /// <summary>
    /// The Android side of PrintingHelper's Bluetooth printing: the document goes over an RFCOMM
    /// (serial port profile) socket to the paired device of that name.
    /// </summary>
    class BluetoothPrinterConnection : IBluetoothPrinterConnection
    {
        static readonly Java.Util.UUID SerialPortProfile = Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

        public async Task Send(string deviceName, byte[] data)
        {
            var device = BluetoothAdapter.DefaultAdapter?.BondedDevices.FirstOrDefault(x => x.Name == deviceName);
            if (device == null)
                throw new InvalidOperationException($"Imprimanta {deviceName} nu este asociată prin Bluetooth");

            using (var socket = device.CreateRfcommSocketToServiceRecord(SerialPortProfile))
            {
                await socket.ConnectAsync();
                await socket.OutputStream.WriteAsync(data, 0, data.Length);
                await socket.OutputStream.FlushAsync();
            }
        }
    }
}
