/*
 * Holds detailed article records, as WMArticolDetaliat entries, for a reply built on BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class ArticoleDetaliateResponse : BaseResponse
    {
        [DataMember]
        public List<WMArticolDetaliat> Articole;

        public ArticoleDetaliateResponse() { }

        /// <summary>
        /// Assigns the list without copying it or checking for null, so passing null gives a
        /// success-shaped reply with no list.
        /// </summary>
        public ArticoleDetaliateResponse(List<WMArticolDetaliat> articole)
        {
            Articole = articole;
        }

        public ArticoleDetaliateResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
