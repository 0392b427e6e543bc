/*
 * Serializable reply holding a list of WMFirma entries. The list constructor stores the reference
 * as passed, and the error constructor leaves Firme null and passes the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class ListaFirmeResponse : BaseResponse
    {
        [DataMember]
        public List<WMFirma> Firme;
        public ListaFirmeResponse(List<WMFirma> firme)
        {
            Firme = firme;
        }
        public ListaFirmeResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        public ListaFirmeResponse() { }
    }
}
