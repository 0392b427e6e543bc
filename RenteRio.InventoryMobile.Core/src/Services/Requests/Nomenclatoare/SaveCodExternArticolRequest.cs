/*
 * Carries the integers codFirma and cod plus two separate strings under newCodExtern and
 * oldCodExtern. Either string may be null.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class SaveCodExternArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int Cod { get; set; }

    [JsonProperty("newCodExtern")]
    public string NewCodExtern { get; set; }

    [JsonProperty("oldCodExtern")]
    public string OldCodExtern { get; set; }
}
