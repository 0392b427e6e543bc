/*
 * Returns a list of BonFiscalFidelity entries or, through BaseResponse, an error code and message;
 * the constructor a caller picks decides which of the two is filled.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Fidelity;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Fidelity.Responses
{
    [DataContract]
    public class ListaBonuriFiscaleFidelityResponse : BaseResponse
    {
        [DataMember]
        public List<BonFiscalFidelity> BonuriFiscale { get; set; }

        #region Constructors
        public ListaBonuriFiscaleFidelityResponse() : base()
        {
        }
        /// <summary>
        /// No base call is written here, so C# runs BaseResponse's parameterless constructor, just
        /// as the empty constructor above does.
        /// </summary>
        public ListaBonuriFiscaleFidelityResponse(List<BonFiscalFidelity> bonuriFiscale) 
        {
            this.BonuriFiscale = bonuriFiscale;
        }
        public ListaBonuriFiscaleFidelityResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
        #endregion
    }
}
