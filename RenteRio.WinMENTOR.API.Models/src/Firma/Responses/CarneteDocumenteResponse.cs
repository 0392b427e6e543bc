/*
 * Carries a list of CarnetDocumente entries from the SDK entity namespace, or an error code and
 * message set through BaseResponse; CarneteDocumente is the one data member added here.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.CarneteDocumente;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Firma.Responses
{
    [DataContract]
    public class CarneteDocumenteResponse : BaseResponse
    {
        #region Properties
        [DataMember]
        public List<CarnetDocumente> CarneteDocumente { get; set; }
        #endregion

        #region Constructors
        public CarneteDocumenteResponse() : base() { }
        /// <summary>
        /// Takes the list reference as is, with no copy and no null check.
        /// </summary>
        public CarneteDocumenteResponse(List<CarnetDocumente> carneteDocumente)
        {
            this.CarneteDocumente = carneteDocumente;
        }
        public CarneteDocumenteResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
        #endregion
    }

}
