using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// This type has no parameterless constructor; it is built either with a document or with an
    /// error.
    /// </summary>
    [DataContract]
    public class WMComandaDocumentIesireResponse : BaseResponse
    {
        [DataMember]
        public OutDocumentContract Document { get; set; }

        public WMComandaDocumentIesireResponse(OutDocumentContract document) : base()
        {
            this.Document = document;
        }

        public WMComandaDocumentIesireResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
