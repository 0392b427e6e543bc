/*
 * Response model that maps the JSON field "Articole" onto Items, an array of WMArticolDetaliat,
 * beside the BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class ArticoleDetaliateResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("Articole")]
        public WMArticolDetaliat[] Items { get; set; }
    }
}
