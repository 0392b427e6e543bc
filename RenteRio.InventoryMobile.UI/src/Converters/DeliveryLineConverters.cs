using System;
using System.Globalization;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Background of a delivery line by its status: nothing delivered grey, more than ordered red,
    /// all delivered light green, partly delivered white. Takes both the quantity status of an out
    /// document line (Zero, Low, Normal, High) and the stage of a customised delivery line
    /// (NotStarted, InProgress, Completed, Exceeded).
    /// </summary>
    public class DeliveryLineBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString())
            {
                case "Zero":
                case "NotStarted": return Color.LightGray;
                case "High":
                case "Exceeded": return Color.Red;
                case "Normal":
                case "Completed": return Color.LightGreen;
                default: return Color.White;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Text colour of a delivery line: white on the red background of an exceeded line, black
    /// otherwise.
    /// </summary>
    public class DeliveryLineForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var status = value?.ToString();
            return status == "High" || status == "Exceeded" ? Color.White : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Border of a delivery line: blue around the last edited line.
    /// </summary>
    public class DeliveryLineSelectedBorderColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isLastEdited && isLastEdited ? Color.Blue : Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
