/*
 * Stores the server host address and port in Xamarin.Essentials Preferences, so they persist
 * between app runs. Each value is keyed by its own property name, and the getter falls back to a
 * default when nothing has been saved yet.
 */
using RenteRio.Mobitools.Services.Abstractions;
using Xamarin.Essentials;

namespace RenteRio.InventoryMobile.Core.Services
{
    public class PreferencesService : IPreferencesService
    {

        #region Public Properties
        private const int defaultPort = 28818;
        /// <summary>
        /// An empty host is returned until a host address has been saved.
        /// </summary>
        private const string defaultHost = "";

        public string HostAddress
        {
            get => Preferences.Get(nameof(HostAddress), defaultHost);
            set => Preferences.Set(nameof(HostAddress), value);
        }
        public int HostPort
        {
            get => Preferences.Get(nameof(HostPort), defaultPort);
            set => Preferences.Set(nameof(HostPort), value);
        }
        #endregion
    }
}
