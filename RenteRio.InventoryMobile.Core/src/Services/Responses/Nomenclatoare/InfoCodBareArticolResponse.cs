/*
 * Response model that holds one WMInfoCodBareArticol object, bound to the JSON name "Data", in
 * addition to the BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class InfoCodBareArticolResponse : BaseResponse
    {
        [Newtonsoft.Json.JsonProperty("Data")]
        public WMInfoCodBareArticol Data { get; set; }
    }
}
