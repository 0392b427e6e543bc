/*
 * Response model that reads the JSON field "CaracterizariContabile" into Items, an array of
 * WMCaracterizareContabila, alongside the BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class GetCaracterizariContabileResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("CaracterizariContabile")]
        public WMCaracterizareContabila[] Items { get; set; }
    }
}
