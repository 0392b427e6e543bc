/*
 * Input for an exchange-rate request: the FKFirma key, a market, a date, a file name with its
 * string content, and nested rate groups.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.CurrencyExchangeRate
{
    using global::System;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class CurrencyExchangeRateParemeter
    {
        [DataMember]
        public int FKFirma { get; set; }

        [DataMember]
        public string Market { get; set; }

        [DataMember]
        public DateTime DateExchangeRate { get; set; }

        [DataMember]
        public string ExportFileName { get; set; }

        [DataMember]
        public string ExportFileBase64 { get; set; }

        /// <summary>
        /// Each group holds a code, a name and its own array of code/value pairs, so a rate is
        /// found by group and then by value code.
        /// </summary>
        [DataMember]
        public CurrencyExchangeType[] CurrencyExchangeTypes { get; set; }
    }
}
