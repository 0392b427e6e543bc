/*
 * Response model whose InventoryHeader array is exposed as Items but read from and written to JSON
 * as "Inventories".
 */
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Inventories
{
    public class GetInventoryHeadersResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("Inventories")]
        public InventoryHeader[] Items { get; set; }
    }
}
