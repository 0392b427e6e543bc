/*
 * Wraps a single Transfer, the kind a TransferRequest names, or an error code and message passed
 * to BaseResponse, in which case Item stays null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class TransferResponse : BaseResponse
    {
        [DataMember]
        public Transfer Item { get; set; }

        public TransferResponse() { }
        public TransferResponse(Transfer item)
        {
            this.Item = item;
        }
        public TransferResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
