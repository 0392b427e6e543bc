using System;
using System.Globalization;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Icon of a filter expander's header: an up arrow while the filter is open, a down arrow while
    /// it is closed.
    /// </summary>
    public class ExpanderFilterIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isExpanded = value is bool b && b;
            return new FontImageSource { Glyph = isExpanded ? "\u25B2" : "\u25BC", Color = Color.Gray, Size = 20 };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
