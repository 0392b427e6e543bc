using System;
using System.Globalization;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// A partner as one line: its name followed by its fiscal code, when it has one. No partner
    /// gives an empty text.
    /// </summary>
    public class PartenerDescConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not WMPartener partener)
                return string.Empty;

            return string.IsNullOrWhiteSpace(partener.CodFiscal) ? partener.Denumire : $"{partener.Denumire} ({partener.CodFiscal})";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
