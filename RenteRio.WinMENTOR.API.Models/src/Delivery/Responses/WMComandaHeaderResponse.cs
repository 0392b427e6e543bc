using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using Newtonsoft.Json;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// Response carrying the order headers.
    /// </summary>
    public class WMComandaHeaderResponse : BaseResponse
    {
        // The base is a [DataContract], so only marked members are read from the JSON.
        [JsonProperty]
        public WMComandaHeader[] Items { get; set; }
    }
}
