/*
 * Response model that extends BaseResponse with a List of WMPersoana, exposed as Items and bound
 * explicitly to the JSON name "Items".
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class PersoaneResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("Items")]
        public List<WMPersoana> Items { get; set; }
    }
}
