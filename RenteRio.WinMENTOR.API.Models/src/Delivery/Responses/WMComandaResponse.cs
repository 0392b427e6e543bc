using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using Newtonsoft.Json;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// Response carrying the lines of an order.
    /// </summary>
    public class WMComandaResponse : BaseResponse
    {
        // The base is a [DataContract], so only marked members are read from the JSON.
        [JsonProperty]
        public WMComandaItem[] Items { get; set; }
    }
}
