/*
 * The property Cod is serialized under the JSON key codFirma, not cod.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class GestiuniRequest
{
    [JsonProperty("codFirma")]
    public int Cod { get; set; }
}
