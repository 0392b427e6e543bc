/*
 * Describes a WCF data contract request, derived from FirmaRequest, that carries one document
 * header and its line items, serialized by DataContractSerializer through the DataMember
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Requests
{
    [DataContract]
    public class ReturIesireRequest : FirmaRequest
    {
        [DataMember]
        public TipDocumentEnum TipDocument { get; set; }

        [DataMember]
        public string IdClient { get; set; }
        [DataMember]
        public DateTime DataDocument { get; set; }
        [DataMember]
        public bool Listat { get; set; }
        [DataMember]
        public string SimbolMoneda { get; set; }
        [DataMember]
        public decimal? CursValutar { get; set; }
        [DataMember]
        public string Notes { get; set; }
        [DataMember]
        public bool Operat { get; set; }
        [DataMember]
        public string SediuPartener { get; set; }
        /// <summary>
        /// The initializer gives objects built in code an empty list, but DataContractSerializer
        /// skips initializers, so Items can be null after deserialization when the member is
        /// missing.
        /// </summary>
        [DataMember]
        public List<ReturIesireItem> Items { get; set; } = new List<ReturIesireItem>();

        [DataContract]
        public class ReturIesireItem
        {
            [DataMember]
            public string IdArticol { get; set; }
            [DataMember]
            public decimal Quantity { get; set; }
            [DataMember]
            public decimal Price { get; set; }
            [DataMember]
            public decimal Discount { get; set; }
            [DataMember]
            public string SimbolGestiune { get; set; }
            [DataMember]
            public int CodLinieDocument { get; set; }
            /// <summary>
            /// A plain int, unlike the header's TipDocumentEnum, so lines get no enum check.
            /// </summary>
            [DataMember]
            public int TipDocument { get; set; }
        }

        /// <summary>
        /// Members take implicit values 0, 1 and 2 by order, so reordering changes them.
        /// </summary>
        public enum TipDocumentEnum
        {
            FacturaIesire,
            AvizIesire,
            BonFiscal
        }
    }
}
