using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.BonuriFiscale {
    /// <summary>
    /// WMBonFiscalLinie{CodParinte}
    /// </summary>
    [DataContract]
    public class WMBonFiscalLinie {

        /// <summary>
        /// Property pentru CodParinte
        /// </summary>
        [DataMember]
        public int CodParinte { get; set; }

        /// <summary>
        /// Property pentru Index
        /// </summary>
        [DataMember]
        public int Index { get; set; }

        /// <summary>
        /// Property pentru CodArticol
        /// </summary>
        [DataMember]
        public int CodArticol { get; set; }

        /// <summary>
        /// Property pentru Articol
        /// </summary>
        [DataMember]
        public string Articol { get; set; }

        /// <summary>
        /// Property pentru Cantitate
        /// </summary>
        [DataMember]
        public decimal Cantitate { get; set; }

        /// <summary>
        /// Property pentru PretArticol
        /// </summary>
        [DataMember]
        public decimal PretArticol { get; set; }

        /// <summary>
        /// Property pentru Pret
        /// </summary>
        [DataMember]
        public decimal Pret { get; set; }

        /// <summary>
        /// Property pentru TVA
        /// </summary>
        [DataMember]
        public decimal TVA { get; set; }

        /// <summary>
        /// Property pentru Discount
        /// </summary>
        [DataMember]
        public decimal Discount { get; set; }

        /// <summary>
        /// Property pentru Valoare
        /// </summary>
        [DataMember]
        public decimal Valoare { get; set; }

    }
}
