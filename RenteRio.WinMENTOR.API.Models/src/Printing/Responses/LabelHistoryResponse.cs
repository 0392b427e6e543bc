/*
 * Returns one LabelHistory record in a BaseResponse reply. The error constructor forwards code and
 * message to the base and leaves Item null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    [DataContract]
    public class LabelHistoryResponse : BaseResponse
    {
        [DataMember]
        public LabelHistory Item { get; set; }

        public LabelHistoryResponse() { }

        public LabelHistoryResponse(LabelHistory item)
        {
            Item = item;
        }

        public LabelHistoryResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage) { }
    }
}
