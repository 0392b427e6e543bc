/*
 * One received article line of a NIR. It holds the article ids and name, both a DocumentQuantity
 * and a Quantity, the unit, packages, Promise, a TipSerie value and the serial lines.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Enums;

namespace RenteRio.WinMENTOR.API.Models.Intrari
{
    [DataContract]
    public class ReceptionItemContract
    {
        [DataMember]
        public long CodIntr1 { get; set; }

        [DataMember]
        public string IDArticol { get; set; }

        [DataMember]
        public long CodObiect { get; set; }

        [DataMember]
        public string Denumire { get; set; }

        [DataMember]
        public decimal DocumentQuantity { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public string UM { get; set; }

        [DataMember]
        public decimal Pachete { get; set; }

        [DataMember]
        public SerialTypeEnum TipSerie { get; set; }

        [DataMember]
        public decimal Promise { get; set; }

        /// <summary>
        /// Each serial line repeats DocumentQuantity and Quantity at serial level, with optional
        /// dates and a location.
        /// </summary>
        [DataMember]
        public ReceptionItemSerialContract[] Serials { get; set; }
    }
}
