/*
 * Response model that reads the same JSON name, "ClaseArticole", as GetClaseArticoleResponse but
 * deserializes its items as WMClasaStatisticaArticol.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class GetClaseStatisticeArticoleResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("ClaseArticole")]
        public WMClasaStatisticaArticol[] Items { get; set; }
    }
}
