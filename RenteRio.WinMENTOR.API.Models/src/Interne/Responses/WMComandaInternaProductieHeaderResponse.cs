/*
 * Returns WMComandaInternaProductieHeader records, the kind
 * WMComenziInterneProductionHeadersRequest filters by Stari, or an error through BaseResponse. On
 * error, and after the parameterless constructor, Items stays null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;

namespace RenteRio.WinMENTOR.API.Models.Interne.Responses
{
    [DataContract]
    public class WMComandaInternaProductieHeaderResponse : BaseResponse
    {
        [DataMember]
        public WMComandaInternaProductieHeader[] Items { get; set; }

        public WMComandaInternaProductieHeaderResponse() { }
        public WMComandaInternaProductieHeaderResponse(WMComandaInternaProductieHeader[] items)
        {
            this.Items = items;
        }
        public WMComandaInternaProductieHeaderResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
