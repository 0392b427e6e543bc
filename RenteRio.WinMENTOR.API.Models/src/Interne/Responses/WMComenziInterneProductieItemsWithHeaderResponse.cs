/*
 * Carries production order items with their headers as WMComandaInternaProductieItemWithHeader,
 * the kind WMComenziInterneProductieItemsRequest filters, or an error code and message through
 * BaseResponse. Only the one-argument constructor, or direct assignment, sets Items.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class WMComenziInterneProductieItemsWithHeaderResponse : BaseResponse
    {
        [DataMember]
        public WMComandaInternaProductieItemWithHeader[] Items { get; set; }

        public WMComenziInterneProductieItemsWithHeaderResponse() { }
        public WMComenziInterneProductieItemsWithHeaderResponse(WMComandaInternaProductieItemWithHeader[] items)
        {
            this.Items = items;
        }
        public WMComenziInterneProductieItemsWithHeaderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
