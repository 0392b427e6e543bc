/*
 * Packs WMInfoArticol records into a BaseResponse reply, with a parameterless constructor for
 * serializers, one taking the list and one taking an error code and message.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    /// <summary>
    /// InfoArticole is null in replies built by the error constructor.
    /// </summary>
    [DataContract]
    public class ArticoleInfoResponse : BaseResponse
    {
        [DataMember]
        public List<WMInfoArticol> InfoArticole;

        public ArticoleInfoResponse() { }

        /// <summary>
        /// Stores the list by reference, and an empty list stays empty, distinct from the null that
        /// the other constructors leave.
        /// </summary>
        public ArticoleInfoResponse(List<WMInfoArticol> infoArticole)
        {
            InfoArticole = infoArticole;
        }

        public ArticoleInfoResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) {}
    }
}
