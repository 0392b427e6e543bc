/*
 * Describes one line of an incoming document: article, unit, quantity, price, store and location,
 * with an optional recording price and discount. Quantities and prices are double here, while the
 * save models use decimal.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari
{
    [DataContract]
    public class Item
    {
        [DataMember]
        public string IDArticol { get; set; }
        [DataMember]
        public string UM { get; set; }
        [DataMember]
        public double Cant { get; set; }
        [DataMember]
        public TvaNecesarEnum TvaNecesar { get; set; }
        [DataMember]
        public string Observatii { get; set; }
        [DataMember]
        public string NrAuto { get; set; }
        [DataMember]
        public double Pret { get; set; }
        [DataMember]
        public string TipContabil { get; set; }
        [DataMember]
        public double? PretInreg { get; set; }
        [DataMember]
        public string Gestiune { get; set; }
        [DataMember]
        public string LocatieGest { get; set; }
        [DataMember]
        public double? Discount { get; set; }

        /// <summary>
        /// Values follow declaration order (NU 0, DA 1, CinciZeciLaSuta 2), so a TvaNecesar that is
        /// never set is NU.
        /// </summary>
        public enum TvaNecesarEnum
        {
            NU,
            DA,
            CinciZeciLaSuta
        }
    }
}
