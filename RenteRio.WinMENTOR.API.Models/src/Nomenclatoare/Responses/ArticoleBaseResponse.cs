/*
 * Returns WMArticolBase records inside the BaseResponse envelope. The success path fills Articole,
 * while the error path forwards a code and message to the base and leaves Articole null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ArticoleBaseResponse : BaseResponse
    {
        [DataMember]
        public List<WMArticolBase> Articole;

        public ArticoleBaseResponse() { }
        public ArticoleBaseResponse(List<WMArticolBase> articole)
        {
            Articole = articole;
        }

        public ArticoleBaseResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
