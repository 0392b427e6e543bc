/*
 * Serializable reply with a list of WMLuna values plus two single WMLuna members, LunaCurenta and
 * LunaInitiala. The error constructor leaves all three null and passes the code and message to
 * BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Responses
{
    [DataContract]
    public class ListaLuniResponse : BaseResponse
    {
        [DataMember]
        public List<WMLuna> Luni;
        [DataMember]
        public WMLuna LunaCurenta;
        [DataMember]
        public WMLuna LunaInitiala;
        public ListaLuniResponse() { }
        /// <summary>
        /// Stores all three arguments as given. No argument is checked for null, and nothing checks
        /// whether either single value appears in luni.
        /// </summary>
        public ListaLuniResponse(List<WMLuna> luni, WMLuna lunaCurenta, WMLuna lunaInitiala)
        {
            Luni = luni;
            LunaCurenta = lunaCurenta;
            LunaInitiala = lunaInitiala;
        }
        public ListaLuniResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
