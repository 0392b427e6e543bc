using System;
using System.Globalization;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// True for a text with something in it, so an element bound to an empty text stays hidden.
    /// </summary>
    public class StringNullOrEmptyToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
