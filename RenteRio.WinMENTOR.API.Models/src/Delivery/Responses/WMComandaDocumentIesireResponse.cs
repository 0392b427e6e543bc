using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// Built either with a document or with an error; the parameterless constructor is for JSON.
    /// </summary>
    [DataContract]
    public class WMComandaDocumentIesireResponse : BaseResponse
    {
        [DataMember]
        public OutDocumentContract Document { get; set; }

        public WMComandaDocumentIesireResponse() { }

        public WMComandaDocumentIesireResponse(OutDocumentContract document) : base()
        {
            this.Document = document;
        }

        public WMComandaDocumentIesireResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
