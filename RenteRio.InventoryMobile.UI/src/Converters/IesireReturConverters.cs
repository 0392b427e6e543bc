using System;
using System.Globalization;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Background of a return group: the last edited group stands out in light blue.
    /// </summary>
    public class IesireReturGroupSelectedBackgroundColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isLastEdited && isLastEdited ? Color.LightBlue : Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Text colour of a return group, to go with its background.
    /// </summary>
    public class IesireReturGroupSelectedForegroundColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isLastEdited && isLastEdited ? Color.DarkBlue : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Border of a return line: blue around the last edited line.
    /// </summary>
    public class IesireReturLineSelectedBorderColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isLastEdited && isLastEdited ? Color.Blue : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
