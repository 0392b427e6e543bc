using System;
using System.Globalization;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Colour of a hand-over note line by its quantity against the ordered one: nothing yet grey,
    /// less orange, exactly green, more red.
    /// </summary>
    public class NotaDePredareLineBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case NotaDePredareLineQuantityStatus.Low: return Color.Orange;
                case NotaDePredareLineQuantityStatus.Normal: return Color.Green;
                case NotaDePredareLineQuantityStatus.High: return Color.Red;
                default: return Color.Gray;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
