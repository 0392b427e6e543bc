using System;
using System.Globalization;
using System.Linq;

namespace RenteRio.Essentials
{
    /// <summary>
    /// Conversions of typed text; text that is no number gives 0.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Reads the number with either '.' or ',' as decimal separator.
        /// </summary>
        public static double ToDouble(this string text)
        {
            double.TryParse(text?.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        public static decimal ToDecimal(this string text)
        {
            decimal.TryParse(text?.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var value);
            return value;
        }

        /// <summary>
        /// True when the text is a whole number.
        /// </summary>
        public static bool IsNumeric(this string text)
        {
            return long.TryParse(text?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>
        /// The number made of the digits in the text, e.g. " 12 cutii" gives 12.
        /// </summary>
        public static int ExtractNumber(this string text)
        {
            var digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? 0 : int.Parse(digits, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text cut to at most the given length; null stays null.
        /// </summary>
        public static string WithMaxLength(this string text, int maxLength)
        {
            return text == null || text.Length <= maxLength ? text : text.Substring(0, maxLength);
        }
    }
}
