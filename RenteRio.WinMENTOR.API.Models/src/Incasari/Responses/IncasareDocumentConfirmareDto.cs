using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Incasari.Responses
{
    /// <summary>
    /// A document the server issued for a collection: a receipt or a cash-register receipt, with
    /// the invoices it covers.
    /// </summary>
    [DataContract]
    public class IncasareDocumentConfirmareDto
    {
        public enum TipDocumentEnum
        {
            Chitanta = 0,
            ChitantaCasaMarcat = 1
        }

        public enum TipOperatiuneEnum
        {
            Incasare = 0,
            Plata = 1
        }

        [DataMember]
        public TipDocumentEnum TipDocument { get; set; }
        [DataMember]
        public TipOperatiuneEnum TipOperatiune { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public string Numar { get; set; }
        [DataMember]
        public string Moneda { get; set; }
        [DataMember]
        public List<IncasareDocumentConfirmareFacturaDto> Facturi { get; set; }
    }

    /// <summary>
    /// One invoice, advance or delivery note on an issued collection document, with the amount
    /// collected on it.
    /// </summary>
    [DataContract]
    public class IncasareDocumentConfirmareFacturaDto
    {
        public enum Tip
        {
            Factura = 0,
            Avans = 1,
            Aviz = 2
        }

        [DataMember]
        public Tip TipDocument { get; set; }
        [DataMember]
        public string Serie { get; set; }
        [DataMember]
        public long Numar { get; set; }
        [DataMember]
        public decimal Total { get; set; }
    }
}
