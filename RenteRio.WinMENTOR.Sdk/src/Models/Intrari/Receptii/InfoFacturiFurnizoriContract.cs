/*
 * Filters for querying supplier invoices by client ID, invoice number and series, and document
 * type. It also has a DetaliiNIR switch and two date intervals, one for invoicing and one for
 * changes. Each filter is nullable or a reference, so any of them may be left out.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Intrari.Receptii
{
    [DataContract]
    public class InfoFacturiFurnizoriContract
    {
        /// <summary>
        /// Both bounds are plain DateTime; an Interval left unset on the parent is null, not empty.
        /// </summary>
        [DataContract]
        public class Interval
        {
            [DataMember]
            public DateTime DataInceput { get; set; }
            [DataMember]
            public DateTime DataSfarsit { get; set; }
        }

        [DataMember]
        public string IDClient { get; set; }
        [DataMember]
        public int? NumarFactura { get; set; }
        [DataMember]
        public string SerieFactura { get; set; }
        [DataMember]
        public Common.TipDocumentIntrariEnum? TipDocument { get; set; }
        [DataMember]
        public Common.DaNu? DetaliiNIR { get; set; }
        [DataMember]
        public Interval IntervalFacturare { get; set; }
        [DataMember]
        public Interval IntervalModificari { get; set; }
    }
}
