/*
 * Request body holding one integer, sent under the JSON name "codFirma".
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class LuniRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }
    }
}
