/*
 * Lookup body with a required codFirma, an optional cod that stays null when unset, and a
 * codExtern string.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class CoduriExterneArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int? Cod { get; set; }

    [JsonProperty("codExtern")]
    public string CodExtern { get; set; }
}
