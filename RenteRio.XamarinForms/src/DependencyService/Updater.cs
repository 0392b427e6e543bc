using System;
using System.IO;

namespace RenteRio.XamarinForms.DependencyService
{
    /// <summary>
    /// Installs a new version of the app from a downloaded package.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Where a downloaded file is kept: the Download folder under the app's local data.
        /// </summary>
        public string GetDownloadPath(string fileName)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Download");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// Hands the package to the platform, which opens its installer.
        /// </summary>
        public void UpdateApp(string path)
        {
            Xamarin.Forms.Device.OpenUri(new Uri(path));
        }
    }
}

namespace RenteRio.XamarinForms
{
    public static class DependencyServiceExtensions
    {
        static readonly DependencyService.Updater _updater = new DependencyService.Updater();

        extension(Xamarin.Forms.DependencyService)
        {
            /// <summary>
            /// DependencyService.Updater, as the pages call it.
            /// </summary>
            public static DependencyService.Updater Updater => _updater;
        }
    }
}
