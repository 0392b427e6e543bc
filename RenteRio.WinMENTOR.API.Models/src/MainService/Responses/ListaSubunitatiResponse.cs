/*
 * Data-contract reply carrying a list of WMSubunitate entries. The list constructor keeps the
 * caller's reference. The error constructor leaves Subunitati null and delegates the error code
 * and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class ListaSubunitatiResponse : BaseResponse
    {
        [DataMember]
        public List<WMSubunitate> Subunitati;
        public ListaSubunitatiResponse(List<WMSubunitate> subunitati)
        {
            Subunitati = subunitati;
        }
        public ListaSubunitatiResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public ListaSubunitatiResponse() { }
    }
}
