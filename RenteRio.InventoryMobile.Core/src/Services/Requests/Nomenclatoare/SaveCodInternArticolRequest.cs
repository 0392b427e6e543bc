/*
 * Carries the integers codFirma and cod plus two separate strings under newCodIntern and
 * oldCodIntern. Either string may be null.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class SaveCodInternArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int Cod { get; set; }

    [JsonProperty("newCodIntern")]
    public string NewCodIntern { get; set; }

    [JsonProperty("oldCodIntern")]
    public string OldCodIntern { get; set; }
}
