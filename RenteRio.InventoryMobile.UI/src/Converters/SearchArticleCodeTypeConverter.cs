using System;
using System.Globalization;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Binds one of the search-code switches to the view model's SearchCodeType: the switch whose
    /// ConverterParameter equals the code type is on, and turning a switch on selects its type.
    /// </summary>
    public class SearchArticleCodeTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && System.Convert.ToInt32(value) == System.Convert.ToInt32(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Turning a switch off selects nothing; the other switch turning on sets the type.
            return value is bool isOn && isOn ? System.Convert.ToInt32(parameter) : Binding.DoNothing;
        }
    }
}
