/*
 * Extends the header contract with the document's line items; Items starts null and is serialized
 * as a data member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    [DataContract]
    public class OutDocumentContract : OutDocumentHeaderContract
    {
        [DataMember]
        public List<OutDocumentLineContract> Items { get; set; }
    }
}
