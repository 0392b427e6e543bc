/*
 * Serializable reply carrying a list of WMUm entries in ListaUM. The list constructor stores the
 * reference as given, and the error constructor leaves ListaUM null and forwards the code and
 * message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class UMsResponse : BaseResponse
    {
        [DataMember]
        public List<WMUm> ListaUM;
        public UMsResponse() { }

        public UMsResponse(List<WMUm> listaUM)
        {
            ListaUM = listaUM;
        }
        public UMsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
