/*
 * Decodes a scanned string into typed fields using a BarcodeProfile. Decode first lets the
 * profile's Matches check the string's structure and returns a failed result if it does not fit.
 * Otherwise it handles each config line in turn: it pulls out the text according to the profile's
 * strategy, strips slashes and trims it, converts it in ProcessValue according to the attribute's
 * BarcodeDataType, and stores it with AddField under the attribute's Type. An exception in that
 * loop marks the result failed but keeps the fields already stored.
 */
using System;
using System.Globalization;
using System.Text.Json;
using RenteRio.BarcodeDecoder.Models;

namespace RenteRio.BarcodeDecoder
{
    public class BarcodeDecoderEngine : IBarcodeDecoder
    {
        public BarcodeDecodeResult Decode(string rawData, BarcodeProfile profile)
        {
            var result = new BarcodeDecodeResult { RawData = rawData };

            // 1. Mecanica Primară: Validăm dacă profilul potrivește structura fizică (lungime + identificator)
            if (!profile.Matches(rawData))
            {
                result.IsSuccess = false;
                result.ErrorMessage = $"Validare eșuată. Lungime așteptată: {profile.TotalLength}, Primită: {rawData?.Length}";
                return result;
            }

            try
            {
                // Splits pre-calculate pentru modul Delimited pentru optimizare
                string[] parts = null;
                if (profile.Strategy == ParsingStrategy.Delimited)
                {
                    // Split once for all lines; segment 0 is the one Matches checked against the
                    // Identifier.
                    parts = rawData.Split(new[] { profile.Separator }, StringSplitOptions.None);
                }

                // 2. Iterăm prin configurațiile integratorului (atribute dorite)
                foreach (var config in profile.ConfigLines)
                {
                    string rawFieldValue = string.Empty;

                    // Extracția fizică
                    switch (profile.Strategy)
                    {
                        case ParsingStrategy.FixedPosition:
                            if (config.StartPos.HasValue && config.Length.HasValue)
                            {
                                // Matches has already fixed the length at TotalLength, so a
                                // StartPos plus Length beyond it makes Substring throw and the
                                // catch below fails the whole decode.
                                rawFieldValue = rawData.Substring(config.StartPos.Value, config.Length.Value);
                            }
                            break;

                        case ParsingStrategy.Delimited:
                            // An index beyond the segments leaves the value empty, so that field
                            // is skipped rather than failing the decode.
                            if (config.FieldIndex.HasValue && parts != null && config.FieldIndex.Value < parts.Length)
                            {
                                rawFieldValue = parts[config.FieldIndex.Value];
                            }
                            break;

                        case ParsingStrategy.Json:
                            if (!string.IsNullOrEmpty(config.JsonPropertyName))
                            {
                                // Only top-level properties are looked up; string values come back
                                // without quotes, other values as their raw JSON text.
                                using var jsonDoc = JsonDocument.Parse(rawData);
                                if (jsonDoc.RootElement.TryGetProperty(config.JsonPropertyName, out var jsonProp))
                                {
                                    rawFieldValue = jsonProp.ToString();
                                }
                            }
                            break;
                    }

                    // 3. Procesarea valorii convertite (Multiplicare, parsare, cast)
                    if (!string.IsNullOrEmpty(rawFieldValue))
                    {
                        // Slashes are removed before conversion, so 2024/12/31 arrives as 20241231
                        // and a date DataFormat must be slash-free, such as yyyyMMdd; a value made
                        // only of slashes or spaces ends up empty and is stored as null.
                        rawFieldValue = rawFieldValue.Replace("/", "");  // ex: NEAM 2024/12/31
                        rawFieldValue = rawFieldValue.Trim();

                        object finalConvertedValue = ProcessValue(rawFieldValue, config);

                        // 4. Injectarea în rezultatul final
                        result.AddField(config.Attribute.Type, finalConvertedValue);
                        
                    }
                }

                // Lines with an empty value were skipped silently, so success does not mean every
                // field was found.
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result.ErrorMessage = $"Eroare la decodificare: {ex.Message}";
            }

            return result;
        }


        /// <summary>
        /// Procesează valoarea brută extrasă convertind-o la Tipul Nativ .NET cerut de configurație.
        /// </summary>
        private object ProcessValue(string rawValue, BarcodeSetup setup)
        {
            if (string.IsNullOrEmpty(rawValue))
                return null;

            // Scalarea numerică se aplică DOAR tipurilor matematice, nu și string-urilor sau datelor

            switch (setup.Attribute.BarcodeDataType)
            {
                // Invariant culture makes the dot the decimal mark: 01250 with Multiplier 0.001
                // gives 1.250.
                case BarcodeDataType.Decimal:
                    // Aplicăm multiplicatorul aici
                    if (decimal.TryParse(rawValue.Replace("/", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out var dValue))
                        return dValue * setup.Multiplier;

                    break;
                // Parsed with the current culture; the scaled product is truncated toward zero, so
                // 7 with Multiplier 0.5 gives 3, and a product beyond int range throws
                // OverflowException, which fails the decode.
                case BarcodeDataType.Integer:
                    // Aplicăm multiplicatorul aici
                    if (int.TryParse(rawValue.Replace("/", ""), out var iValue))
                        return (int)((decimal)iValue * setup.Multiplier);
                    break;
                case BarcodeDataType.DateTime:
                    return ParseCustomDate(rawValue, setup.DataFormat);

                // Boolean and any other unlisted type fall to the default branch and come back as
                // text.
                case BarcodeDataType.String:

                default:
                    return rawValue.Replace("/", "").Trim();
            }

            // Reached only when a Decimal or Integer parse failed, so the text is returned
            // unconverted.
            return rawValue;
        }

        private object ParseCustomDate(string datePart, string dateFormat)
        {
            if (string.IsNullOrWhiteSpace(datePart))
                return datePart;

            // Dacă data nu poate fi parsată (ex: 30 Feb), întoarcem șirul original.
            if (DateTime.TryParseExact(datePart, dateFormat, 
                System.Globalization.CultureInfo.InvariantCulture, 
                System.Globalization.DateTimeStyles.None, out var result))
            {
                return result;
            }

            // Text that does not fit DataFormat exactly stays a string, so one attribute may yield
            // a DateTime or a string.
            return datePart;
        }
    }
}
