/*
 * Returns a list of WMLocalitate items, or an error code and message through BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Local = RenteRio.WinMENTOR.Sdk.Entities.Firma;


namespace RenteRio.WinMENTOR.API.Models.Firma.Responses
{
    [DataContract]
    public class LocalitatiResponse : BaseResponse
    {
        #region Properties
        /// <summary>
        /// Local is the alias declared in the usings for the Sdk.Entities.Firma namespace, so this
        /// is Sdk.Entities.Firma.WMLocalitate.
        /// </summary>
        [DataMember]
        public List<Local.WMLocalitate> Items { get; set; }
        #endregion

        #region Constructors

        public LocalitatiResponse() : base() { }
        public LocalitatiResponse(List<Local.WMLocalitate> items)
        {
            this.Items = items;
        }
        public LocalitatiResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }

        #endregion
    }
}
