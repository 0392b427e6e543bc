/*
 * Returns the header rows of BonDeConsum documents as a list, or an error code and message; Items
 * is null unless the list constructor or the setter supplies it.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class HeadersBonuriDeConsumResponse : BaseResponse
    {
        [DataMember]
        public List<BonDeConsumHeader> Items { get; set; }

        public HeadersBonuriDeConsumResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy.
        /// </summary>
        public HeadersBonuriDeConsumResponse(List<BonDeConsumHeader> items)
        {
            Items = items;
        }

        public HeadersBonuriDeConsumResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
