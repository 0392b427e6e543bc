/*
 * Sends codFirma plus two optional flags. The flags stay null, rather than false, when the caller
 * leaves them unset.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class PersoaneRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("agent")]
    public bool? Agent { get; set; }

    [JsonProperty("delegat")]
    public bool? Delegat { get; set; }
}
