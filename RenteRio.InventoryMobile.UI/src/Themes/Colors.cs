using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Themes
{
    /// <summary>
    /// Colours of the current theme, for code that sets them directly instead of through
    /// DynamicResource.
    /// </summary>
    public static class Colors
    {
        public static Color TitleBackgroundColor => GetColor(nameof(TitleBackgroundColor));

        public static Color TitleColor => GetColor(nameof(TitleColor));

        private static Color GetColor(string key)
        {
            return Application.Current.Resources.TryGetValue(key, out var value) && value is Color color ? color : Color.Default;
        }
    }
}
