/*
 * Returns a list of EdiLine values, or, through the error constructor, an error code and message
 * with Lines left null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Models.EDI;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class EdiAvizeLineResponse : BaseResponse
    {
        [DataMember]
        public List<EdiLine> Lines { get; set; }

        public EdiAvizeLineResponse()
        {
        }

        /// <summary>
        /// Stores the given list reference as it is, so later changes to that list show in the
        /// response.
        /// </summary>
        public EdiAvizeLineResponse(List<EdiLine> lines)
        {
            Lines = lines;
        }

        public EdiAvizeLineResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
