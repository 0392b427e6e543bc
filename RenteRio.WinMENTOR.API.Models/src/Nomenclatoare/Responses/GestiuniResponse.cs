/*
 * Response carrying a WMGestiune list that the list constructor sets; the error constructor passes
 * code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    [DataContract]
    public class GestiuniResponse : BaseResponse
    {
        [DataMember]
        public List<WMGestiune> Gestiuni { get; set; }

        public GestiuniResponse()
        {
        }

        /// <summary>
        /// Stores the caller's list reference as given, not a copy, and accepts null.
        /// </summary>
        public GestiuniResponse(List<WMGestiune> gestiuni)
        {
            Gestiuni = gestiuni;
        }

        public GestiuniResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
