// Stand-in for Android.Bluetooth, Android.Locations and Android.Provider.Settings (Mono.Android):
// the device's Bluetooth adapter (switched on; its paired devices are the ones named in
// ANDROID_BLUETOOTH_DEVICES), its location service (on, GPS provider enabled) and the system
// settings the app reads and opens.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Bluetooth
{
    public class BluetoothDevice
    {
        public BluetoothDevice(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }

        public string Address { get; }
    }

    public class BluetoothAdapter
    {
        /// <summary>The paired devices, as name=host:port pairs separated by ';' (no radio is here: a device's address is a TCP address).</summary>
        public const string DevicesVariable = "ANDROID_BLUETOOTH_DEVICES";

        static readonly BluetoothAdapter defaultAdapter = new BluetoothAdapter();

        public static BluetoothAdapter DefaultAdapter => defaultAdapter;

        public bool IsEnabled => true;

        public string Name => Android.OS.Build.Model;

        /// <summary>Read from the setting on each call, so a changed setting takes effect at once; unset, none.</summary>
        public ICollection<BluetoothDevice> BondedDevices
            => (Environment.GetEnvironmentVariable(DevicesVariable) ?? string.Empty)
                .Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(pair => pair.Split('=', 2, StringSplitOptions.TrimEntries))
                .Where(pair => pair.Length == 2)
                .Select(pair => new BluetoothDevice(pair[0], pair[1]))
                .ToArray();
    }
}

namespace Android.Locations
{
    public enum LocationMode
    {
        Off = 0,
        SensorsOnly = 1,
        BatterySaving = 2,
        HighAccuracy = 3
    }

    public class LocationManager
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";

        public bool IsLocationEnabled => Android.Provider.Settings.Secure.GetInt(null, Android.Provider.Settings.Secure.LocationMode, 0) != (int)LocationMode.Off;

        public bool IsProviderEnabled(string provider)
            => IsLocationEnabled && (provider == GpsProvider || provider == NetworkProvider || provider == PassiveProvider);
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionSettings = "android.settings.SETTINGS";
        public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionDateSettings = "android.settings.DATE_SETTINGS";
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        public class SettingNotFoundException : Exception
        {
            public SettingNotFoundException(string name) : base(name) { }
        }

        public static class Secure
        {
            public const string LocationMode = "location_mode";

            static readonly Dictionary<string, int> values = new Dictionary<string, int>
            {
                [LocationMode] = (int)Android.Locations.LocationMode.HighAccuracy,
            };

            public static int GetInt(ContentResolver cr, string name)
                => values.TryGetValue(name, out var v) ? v : throw new SettingNotFoundException(name);

            public static int GetInt(ContentResolver cr, string name, int def)
                => values.TryGetValue(name, out var v) ? v : def;
        }
    }
}
