/*
 * Pairs the WMPersoana list in Items with the BaseResponse error fields, and the constructor used
 * decides which of them is filled.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses
{
    /// <summary>
    /// Response carrying a list of persons.
    /// </summary>
    [DataContract]
    public class PersoaneResponse : BaseResponse
    {
        [DataMember]
        public List<WMPersoana> Items { get; set; }

        public PersoaneResponse() { }

        /// <summary>
        /// Items holds the caller's list itself, not a copy.
        /// </summary>
        public PersoaneResponse(List<WMPersoana> items)
        {
            Items = items;
        }

        public PersoaneResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
