/*
 * Holds one company setting as the settings service returns it: the CodFirma it belongs to, an
 * optional CodSubunitate and CodGestiune scope, which setting it is, and its value as text, as a
 * number, or both.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class SystemSettingFirma
    {
        public int CodFirma { get; set; }
        public int? CodSubunitate { get; set; }
        public int? CodGestiune { get; set; }
        public Settings Setting { get; set; }
        /// <summary>
        /// Read as is by the string reader and split on ';' by the string-array reader.
        /// </summary>
        public string? Stringvalue { get; set; }
        /// <summary>
        /// Not nullable, so a setting with only text still carries 0 here; the int and bool readers
        /// truncate this value before using it.
        /// </summary>
        public double NumericValue { get; set; }

        /// <summary>
        /// Each member has an explicit number, so reordering the members does not change the value
        /// any of them stands for.
        /// </summary>
        public enum Settings
        {
            AddOnsImportOrdersDocumentCounterID = 1,
            AddOnsImportOrdersCurrency = 2,
            AddOnsImportOrdersDelimiter = 3,
            AddOnsImportOrdersPartnerIdentifierMode = 4,
            AddOnsImportOrdersDocPrefix = 5,
            DefaultOrderCF = 6,
            DefaultOrderClientExternalCode = 7,
            UseCFClientIdentify = 8,
            DefaultOrderDocPrefix = 9,
            IgnoredIdClientsPagerRestriction = 10,
            NoPrintingLocations = 11,
            CalculareStocProduseCompuse = 12,
            DeliverySimbolCarnetLivr = 13,
            DeliveryCodCarnetFacturare = 14,
            DeliveryCodCarnetAviz = 15,
            DeliveryCodCarnetBonFiscal = 16,
            WMEWebServicePath = 17,
            WMEWebServiceHost = 18,
            WMEWebServicePort = 19,
            ModIdentificareArticole = 20,
            ModIdentificareParteneri = 21,
            DefaultTipCodArticole = 22,
            UseDataExtensionsCOMANDC = 23,
            UseDataExtensionsCOMANDC1 = 24,
            MobileLivrariModEditare = 25,
            MobilePersonalizari = 26,
        }
    }

}
