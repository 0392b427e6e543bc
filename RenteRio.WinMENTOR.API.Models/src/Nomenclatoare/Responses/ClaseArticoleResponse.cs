/*
 * Carries a list of article classes in a serializable reply, with error details inherited from
 * BaseResponse; the list constructor fills only the list.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    /// <summary>
    /// Holds WMClasaArticol entries. The error constructor leaves ClaseArticole null.
    /// </summary>
    [DataContract]
    public class ClaseArticoleResponse : BaseResponse
    {
        /// <summary>
        /// Under DataContract only marked members are serialized, so dropping this attribute
        /// removes the list from the reply.
        /// </summary>
        [DataMember]
        public List<WMClasaArticol> ClaseArticole;

        public ClaseArticoleResponse() { }

        /// <summary>
        /// Stores the given reference, so a null argument produces a reply indistinguishable from
        /// the error case's list.
        /// </summary>
        public ClaseArticoleResponse(List<WMClasaArticol> claseArticole)
        {
            ClaseArticole = claseArticole;
        }

        public ClaseArticoleResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
