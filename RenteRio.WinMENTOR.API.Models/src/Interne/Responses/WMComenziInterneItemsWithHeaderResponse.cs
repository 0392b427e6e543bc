/*
 * Carries internal order items, each paired with its header as a WMComandaInternaItemWithHeader,
 * or an error code and message through BaseResponse. Items is set only by the one-argument
 * constructor or by assigning it directly.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class WMComenziInterneItemsWithHeaderResponse : BaseResponse
    {
        [DataMember]
        public WMComandaInternaItemWithHeader[] Items { get; set; }

        public WMComenziInterneItemsWithHeaderResponse() { }
        public WMComenziInterneItemsWithHeaderResponse(WMComandaInternaItemWithHeader[] items)
        {
            this.Items = items;
        }
        public WMComenziInterneItemsWithHeaderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
