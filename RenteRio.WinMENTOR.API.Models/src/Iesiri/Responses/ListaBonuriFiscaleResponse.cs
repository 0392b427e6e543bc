/*
 * Returns a list of WMBonFiscal entries or an error code and message through BaseResponse, built
 * the same way as the fidelity variant but with a different entity type.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class ListaBonuriFiscaleResponse : BaseResponse
    {
        #region Properties
        [DataMember]
        public List<WMBonFiscal> BonuriFiscale { get; set; }
        #endregion

        #region Constructors

        public ListaBonuriFiscaleResponse() : base() { }
        /// <summary>
        /// Keeps the given list reference, null included; the base parameterless constructor runs
        /// implicitly.
        /// </summary>
        public ListaBonuriFiscaleResponse(List<WMBonFiscal> bonuriFiscale)
        {
            this.BonuriFiscale = bonuriFiscale;
        }
        public ListaBonuriFiscaleResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }

        #endregion

    }
}
