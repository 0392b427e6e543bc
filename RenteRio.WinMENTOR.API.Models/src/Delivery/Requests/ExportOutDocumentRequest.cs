using RenteRio.WinMENTOR.API.Models.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Requests
{
    /// <summary>
    /// Turns the delivery's out-document into a WinMENTOR document of the given type, operated
    /// and/or listed as the flags say.
    /// </summary>
    [DataContract]
    public class ExportOutDocumentRequest
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public OutDocumentHeaderContract.DocumentOutType DocumentType { get; set; }
        [DataMember]
        public bool Operat { get; set; }
        [DataMember]
        public bool Listat { get; set; }
    }
}
