/*
 * Response model that reads the JSON field "ClaseArticole" into Items, an array of WMClasaArticol,
 * beside the BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class GetClaseArticoleResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("ClaseArticole")]
        public WMClasaArticol[] Items { get; set; }
    }
}
