/*
 * Carries two required integers and a codIntern string. Because cod is not nullable, an unassigned
 * cod is serialized as 0.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class DeleteCodInternArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int Cod { get; set; }

    [JsonProperty("codIntern")]
    public string CodIntern { get; set; }
}
