/*
 * One line of a reception: entry line code CodIntr1, article, name, quantity, unit, packages,
 * series type, promised quantity and object code. Serii lists the quantity and expiry date for
 * each series.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class LinieContract
    {
        /// <summary>
        /// long here, while UpdateReceptiiPartialeIntrareContract takes CodIntr1 as int, so a value
        /// above int.MaxValue does not fit there.
        /// </summary>
        [DataMember]
        public long CodIntr1 { get; set; }
        [DataMember]
        public string IDArticol { get; set; }
        [DataMember]
        public string Denumire { get; set; }
        [DataMember]
        public decimal Cant { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public decimal Pachete { get; set; }
        [DataMember]
        public TipSerie TipSerie { get; set; }
        [DataMember]
        public decimal Promise { get; set; }
        [DataMember]
        public int CodObiect { get; set; }
        [DataMember]
        public SerieArticolContract[] Serii { get; set; }
    }
}
