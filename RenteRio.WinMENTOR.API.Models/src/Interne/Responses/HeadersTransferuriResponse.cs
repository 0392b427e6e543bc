/*
 * Returns the TransferHeader list matching a HeadersTransferuriRequest. The error constructor
 * hands the code and message to BaseResponse and leaves Items null, so a failed reply carries no
 * list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class HeadersTransferuriResponse : BaseResponse
    {
        [DataMember]
        public List<TransferHeader> Items { get; set; }

        public HeadersTransferuriResponse() { }
        public HeadersTransferuriResponse(List<TransferHeader> items)
        {
            this.Items = items;
        }
        public HeadersTransferuriResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
