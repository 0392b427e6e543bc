using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace RenteRio.XamarinForms
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the value's [Description] attribute, or its name when it has none.
        /// </summary>
        public static string Description(this Enum value)
        {
            var type = value.GetType();
            var field = type.GetField(Enum.GetName(type, value) ?? string.Empty);
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}

namespace RenteRio.XamarinForms.Converters
{
    /// <summary>
    /// An enum value to the text of its [Description] attribute, or its name when it has none.
    /// </summary>
    public class EnumToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            return value is Enum e ? e.Description() : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ReverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }

    /// <summary>
    /// A number shown in an entry: to text in the current culture and back; text that is not a
    /// number reads as 0.
    /// </summary>
    public class StringToDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : System.Convert.ToDouble(value, culture).ToString(culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double.TryParse(value as string, NumberStyles.Float, culture, out double result);

            if (targetType == typeof(decimal) || targetType == typeof(decimal?))
                return (decimal)result;

            return result;
        }
    }
}
