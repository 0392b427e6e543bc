using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.BonuriFiscale {
    /// <summary>
    /// Entity pentru WMBonFiscalIncasare{CodParinte}
    /// </summary>
    [DataContract]
    public class WMBonFiscalIncasare {

        /// <summary>
        /// Property pentru CodParinte
        /// </summary>
        [DataMember]
        public int CodParinte { get; set; }

        /// <summary>
        /// Property pentru TipPlata
        /// </summary>
        [DataMember]
        public int TipPlata { get; set; }

        /// <summary>
        /// Property pentru Valoare
        /// </summary>
        [DataMember]
        public decimal Valoare { get; set; }
    }
}
