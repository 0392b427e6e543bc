using System;
using System.IO;

namespace RenteRio.XamarinForms.DependencyService
{
    /// <summary>
    /// Device information the server identifies the terminal by.
    /// </summary>
    public static class Hardware
    {
        static string _deviceId;

        /// <summary>
        /// A stable identifier of this device: created once and kept in the application's local data
        /// folder, so it survives restarts.
        /// </summary>
        public static string DeviceId
        {
            get
            {
                if (_deviceId == null)
                {
                    var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RenteRio.XamarinForms");
                    var file = Path.Combine(folder, "deviceid");
                    if (File.Exists(file))
                    {
                        _deviceId = File.ReadAllText(file).Trim();
                    }
                    else
                    {
                        Directory.CreateDirectory(folder);
                        _deviceId = Guid.NewGuid().ToString("N");
                        File.WriteAllText(file, _deviceId);
                    }
                }

                return _deviceId;
            }
        }
    }
}
