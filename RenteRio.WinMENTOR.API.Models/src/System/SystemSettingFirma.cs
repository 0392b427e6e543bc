/*
 * A serializable setting row for a firm. It is optionally narrowed by the two nullable codes,
 * keyed by a Settings member, and carries both a string value and a numeric value.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.System
{
    [DataContract]
    public class SystemSettingFirma
    {
        /// <summary>
        /// Numbering starts at 1 and each later member is one higher. For example,
        /// AddOnsImportOrdersCurrency is 2 and DefaultOrderCF is 6. Inserting or reordering members
        /// changes the numeric value of every member after that point, so new entries go at the
        /// end.
        /// </summary>
        public enum Settings 
        {
            AddOnsImportOrdersDocumentCounterID = 1,
            AddOnsImportOrdersCurrency,
            AddOnsImportOrdersDelimiter,
            AddOnsImportOrdersPartnerIdentifierMode,
            AddOnsImportOrdersDocPrefix,
            DefaultOrderCF,
            DefaultOrderClientExternalCode,
            DefaultOrderClientInternalCode,
            DefaultOrderDocPrefix,
            IgnoredIdClientsPagerRestriction,
            NoPrintingLocations,
            CalculareStocProduseCompuse,
            DeliverySimbolCarnetLivr,
            DeliveryCodCarnetFacturare,
            DeliveryCodCarnetAviz,
            DeliveryCodCarnetBonFiscal,
            WMEWebServicePath,
            WMEWebServiceHost,
            WMEWebServicePort,
            ModIdentificareArticole,
            ModIdentificareParteneri,
            DefaultTipCodArticole,
            UseDataExtensionsCOMANDC,
            UseDataExtensionsCOMANDC1,
            MobileLivrariModEditare,
            MobilePersonalizari,
            TipDocumentIncasari,
            IesiriBonuriConsumSerieCarnet,
            IesiriBonuriConsumSerieCarnetLivrare,
            IntrariNoteDePredareSerieCarnet,
            IntrariNoteDePredareSerieCarnetLivrare,
            InterneTransferuriSerieCarnet,
            InterneTransferuriSerieCarnetLivrare,
            InterneTransferuriSerieCarnetNir,
            DefaultTipPartenerAdaugare,
            UseArticleImage,
            SFAOrdersUseCantitateAcceptata,
            WMSScanDefaultQuantityReceptie,
            WMSScanDefaultQuantityDelivery,
            WMSScanDefaultQuantityNoteDePredare,
            WMSScanDefaultQuantityBonConsumBaza,
            WMSScanDefaultQuantityBonConsumAditional,
            WMSScanDefaultQuantityTransferIntreGestiuni
	
        }

        /// <summary>
        /// CodFirma is always present, while the two nullable codes can be left null.
        /// </summary>
        [DataMember]
        public int CodFirma { get; set; }
        [DataMember]
        public int? CodSubunitate { get; set; }
        [DataMember]
        public int? CodGestiune { get; set; }
        /// <summary>
        /// No member has value 0, so a Setting that was never assigned holds 0, which names no
        /// member.
        /// </summary>
        [DataMember]
        public Settings Setting { get; set; }
        [DataMember]
        public string Stringvalue { get; set; }
        /// <summary>
        /// NumericValue is not nullable, so a row that only uses Stringvalue still carries 0 here.
        /// </summary>
        [DataMember]
        public double NumericValue { get; set; }
    }
}
