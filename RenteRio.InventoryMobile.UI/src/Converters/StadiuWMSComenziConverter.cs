/*
 * Turns an order's warehouse stage into the Romanian label shown in the UI; the conversion runs
 * one way only.
 */
using System;
using System.Globalization;
using RenteRio.WinMENTOR.Sdk.Common;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Converters
{
    /// <summary>
    /// Text of an order's warehouse stage.
    /// </summary>
    public class StadiuWMSComenziConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Each known stage maps to a fixed label. A stage not listed here shows its own enum
            // name, and null shows an empty text.
            switch (value)
            {
                case StadiiWMSComenzi.PrelucrareBlocata: return "Blocată";
                case StadiiWMSComenzi.PrelucrareAprobata: return "Aprobată";
                case StadiiWMSComenzi.PrelucrareIntrerupta: return "Întreruptă";
                case StadiiWMSComenzi.PrelucrareInCurs: return "În curs";
                // PrelucrareFinalizata is shown as picked ("Culeasă").
                case StadiiWMSComenzi.PrelucrareFinalizata: return "Culeasă";
                case StadiiWMSComenzi.Verificata: return "Verificată";
                case StadiiWMSComenzi.VerificataSiDacturabila: return "Livrată";
                default: return value?.ToString() ?? string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels are never turned back into stages.
            throw new NotSupportedException();
        }
    }
}
