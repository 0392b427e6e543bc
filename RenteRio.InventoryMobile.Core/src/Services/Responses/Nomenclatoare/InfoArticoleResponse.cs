/*
 * Response model that reads the JSON field "InfoArticole" into Items, an array of WMInfoArticol,
 * beside the BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class InfoArticoleResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("InfoArticole")]
        public WMInfoArticol[] Items { get; set; }
    }
}
