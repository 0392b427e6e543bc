/*
 * One serial entry under a ReceptionItemContract, with its own document and received quantities.
 * The expiration date, production date and LocationId are nullable and may be absent.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Intrari
{
    [DataContract]
    public class ReceptionItemSerialContract
    {
        [DataMember]
        public string Serial { get; set; }

        [DataMember]
        public decimal DocumentQuantity { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public DateTime? ProductionDate { get; set; }

        [DataMember]
        public int? LocationId { get; set; }
    }
}
