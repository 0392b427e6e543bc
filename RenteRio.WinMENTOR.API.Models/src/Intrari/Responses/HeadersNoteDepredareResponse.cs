/*
 * Returns NotaDePredareHeader records for a HeadersNoteDePredareRequest, or an error code and
 * message through BaseResponse. Items is set only by the list constructor or by direct assignment,
 * so in every other case it is null.
 */
using System.Collections.Generic;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Intrari;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Responses
{
    [global::System.Runtime.Serialization.DataContract]
    public class HeadersNoteDepredareResponse : BaseResponse
    {
        [global::System.Runtime.Serialization.DataMember]
        public List<NotaDePredareHeader> Items { get; set; }

        public HeadersNoteDepredareResponse() { }
        public HeadersNoteDepredareResponse(List<NotaDePredareHeader> items)
        {
            this.Items = items;
        }
        public HeadersNoteDepredareResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
