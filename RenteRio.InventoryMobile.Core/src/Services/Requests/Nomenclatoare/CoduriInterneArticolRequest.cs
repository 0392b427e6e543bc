/*
 * Lookup body with a required codFirma, an optional cod that stays null when unset, and a
 * codIntern string.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class CoduriInterneArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int? Cod { get; set; }

    [JsonProperty("codIntern")]
    public string CodIntern { get; set; }
}
