/*
 * Sends a single integer under the JSON key codFirma.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class ClaseParteneriRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }
}
