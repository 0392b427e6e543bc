using Xamarin.Essentials;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Themes
{
    public enum Theme
    {
        Light,
        Dark
    }

    /// <summary>
    /// Keeps one theme dictionary (LightTheme or DarkTheme) merged into the application's
    /// resources. The chosen theme is kept in Preferences, so the next start opens with it.
    /// </summary>
    public class ThemesManager
    {
        private const string ThemeSettingName = "Theme";

        public delegate void ThemeChangedHandler(ThemesManager sender);

        public event ThemeChangedHandler OnThemeChanged;

        public Theme CurrentTheme { get; private set; }

        public ThemesManager()
        {
            CurrentTheme = (Theme)Preferences.Get(ThemeSettingName, (int)Theme.Light);
        }

        /// <summary>
        /// Replaces the merged theme dictionary; DynamicResource users pick up the new values.
        /// </summary>
        public void ChangeTheme(Theme theme)
        {
            var dictionaries = Application.Current.Resources.MergedDictionaries;
            dictionaries.Clear();
            dictionaries.Add(theme == Theme.Dark ? (ResourceDictionary)new DarkTheme() : new LightTheme());

            CurrentTheme = theme;
            Preferences.Set(ThemeSettingName, (int)theme);

            OnThemeChanged?.Invoke(this);
        }
    }
}
