/*
 * Serializable reply carrying a list of WMPartener entries in Parteneri. The list constructor
 * keeps the caller's reference, and the error constructor leaves Parteneri null and delegates the
 * error code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
        [DataContract]
    public class ParteneriResponse : BaseResponse
    {
        [DataMember]
        public List<WMPartener> Parteneri;
        public ParteneriResponse() { }

        public ParteneriResponse(List<WMPartener> parteneri)
        {
            Parteneri = parteneri;
        }
        public ParteneriResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage){}
    }
   


}
