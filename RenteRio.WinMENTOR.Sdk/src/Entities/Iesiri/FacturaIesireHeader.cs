/*
 * Serializable FacturaIesire header with identifiers, amounts, due date and the partner and
 * location keys. It has no constructor or logic; FacturaIesireHeaderFull fills it in one call.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class FacturaIesireHeader
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public int TipFact { get; set; }

        [DataMember]
        public string SerieFactura { get; set; }

        [DataMember]
        public DateTime DataDocument { get; set; }

        [DataMember]
        public int NumarFactura { get; set; }

        [DataMember]
        public int NumarAviz { get; set; }

        /// <summary>
        /// Valoare, Tva, Total and RestDePlata are stored independently; nothing here derives Total
        /// from Valoare and Tva.
        /// </summary>
        [DataMember]
        public decimal Valoare { get; set; }

        [DataMember]
        public decimal Tva { get;set; }

        [DataMember]
        public decimal Total { get; set; }

        [DataMember]
        public string Observatii { get; set; }

        [DataMember]
        public DateTime Termen { get; set; }

        [DataMember]
        public bool TVALaIncasare { get; set; }

        [DataMember]
        public int FkeyLocatie { get; set; }

        /// <summary>
        /// Holds only the partner key; the partner object itself lives on
        /// FacturaIesireHeaderFull.Client.
        /// </summary>
        [DataMember]
        public int FKPartener { get; set; }

        [DataMember]
        public decimal RestDePlata { get; set; }
    }
}
