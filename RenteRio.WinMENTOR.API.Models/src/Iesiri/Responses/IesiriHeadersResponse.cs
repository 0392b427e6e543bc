/*
 * Returns a list of IesireHeader rows as Headers, built from a supplied list or, on failure, from
 * an error code and message given to BaseResponse with Headers left null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class IesiriHeadersResponse : BaseResponse
    {
        [DataMember]
        public List<IesireHeader> Headers { get; set; }

        public IesiriHeadersResponse()
        {
        }

        public IesiriHeadersResponse(List<IesireHeader> headers)
        {
            Headers = headers;
        }

        public IesiriHeadersResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
