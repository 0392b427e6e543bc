using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    /// <summary>
    /// Response carrying a list of persons. It has no parameterless constructor, so code must pick
    /// the success or the error form.
    /// </summary>
    [DataContract]
    public class PersoaneResponse : BaseResponse
    {
        [DataMember]
        public List<WMPersoana> Items { get; set; }

        /// <summary>
        /// Success result. The list is stored as given, even if empty or null.
        /// </summary>
        public PersoaneResponse(List<WMPersoana> items)
        {
            Items = items;
        }

        /// <summary>
        /// Error result. Items stays null.
        /// </summary>
        public PersoaneResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
