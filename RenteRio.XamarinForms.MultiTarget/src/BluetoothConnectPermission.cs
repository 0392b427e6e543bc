/*
 * Declares the Android permissions that Xamarin.Essentials requests for Bluetooth use: Bluetooth,
 * BluetoothScan, BluetoothAdmin and BluetoothConnect, each marked as a runtime permission.
 * CustomRenderer requests this set only on Android 12 and later.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Bluetooth;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace RenteRio.XamarinForms.MultiTarget
{
    class BluetoothConnectPermission : BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                var result = new List<(string androidPermission, bool isRuntime)>();

                result.Add((Android.Manifest.Permission.Bluetooth, true));
                result.Add((Android.Manifest.Permission.BluetoothScan, true));
                result.Add((Android.Manifest.Permission.BluetoothAdmin, true));
                result.Add((Android.Manifest.Permission.BluetoothConnect, true));

                return result.ToArray();
            }
        }
    }
}
