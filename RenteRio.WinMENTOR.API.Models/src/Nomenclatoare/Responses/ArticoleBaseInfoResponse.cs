/*
 * Wraps a list of WMArticolBaseInfo items in a BaseResponse reply. The list constructor stores the
 * caller's reference as is, so later changes to that list show up in the reply.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ArticoleBaseInfoResponse : BaseResponse
    {
        [DataMember]
        public List<WMArticolBaseInfo> Articole;

        public ArticoleBaseInfoResponse() {}
        public ArticoleBaseInfoResponse(List<WMArticolBaseInfo> articole)
        {
            Articole = articole;
        }

        public ArticoleBaseInfoResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) {}
    }
}
