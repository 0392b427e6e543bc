using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// The saved document line as the server now holds it: its quantity, serial type and series.
    /// </summary>
    [DataContract]
    public class SaveOutDocumentLineResponse : BaseResponse
    {
        [DataMember]
        public OutDocumentLineContract Item { get; set; }

        public SaveOutDocumentLineResponse() { }

        public SaveOutDocumentLineResponse(OutDocumentLineContract item)
        {
            this.Item = item;
        }

        public SaveOutDocumentLineResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
