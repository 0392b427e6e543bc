/*
 * Returns WMCasaBanca items from the Trezorerie entities under the generic field name Items,
 * wrapped in BaseResponse. The error constructor hands code and message to the base and leaves
 * Items null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Trezorerie;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class CaseBanciResponse : BaseResponse
    {
        [DataMember]
        public List<WMCasaBanca> Items;

        public CaseBanciResponse() { }

        public CaseBanciResponse(List<WMCasaBanca> items)
        {
            Items = items;
        }

        public CaseBanciResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
