/*
 * Serializable summary header with TipDoc and TipFactura enum values from Common, a date, a
 * series, a long Numar, Client and SediuLivrare as text, a Total with its Moneda, and an Operat
 * flag.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class IesireHeader
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public Common.TipDocIesire TipDoc { get; set; }

        [DataMember]
        public Common.TipDocIesireFactura TipFactura { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public string Serie { get; set; }

        [DataMember]
        public long Numar { get; set; }

        /// <summary>
        /// Client is display text here, not a key or a partner object.
        /// </summary>
        [DataMember]
        public string Client { get; set; }

        [DataMember]
        public string SediuLivrare { get; set; }

        [DataMember]
        public decimal Total { get; set; }

        [DataMember]
        public string Moneda { get; set; }

        [DataMember]
        public bool Operat { get; set; }
    }
}
