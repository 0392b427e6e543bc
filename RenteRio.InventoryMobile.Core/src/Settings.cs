/*
 * Reads and writes two device preferences through Xamarin.Essentials Preferences. SelectedScanner
 * ignores blank assignments, and PagerManualInput is stored as 1 or 0.
 */
using Xamarin.Essentials;

namespace RenteRio.InventoryMobile.Core
{
    public static class Settings
    {
        /// <summary>
        /// The member names serve as the storage keys, so renaming a member loses its saved value.
        /// </summary>
        private enum Setting
        {
            SelectedScanner,
            PagerManualInput
        }

        public static string SelectedScanner
        {
            get => Preferences.Get(Setting.SelectedScanner.ToString(), "");
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                    Preferences.Set(Setting.SelectedScanner.ToString(), value);
            }
        }

        public static bool PagerManualInput
        {
            get => Preferences.Get(Setting.PagerManualInput.ToString(), 0) == 1;
            set => Preferences.Set(Setting.PagerManualInput.ToString(), value ? 1 : 0);
        }
    }
}
