/*
 * Carries two required integers and a codExtern string. Because cod is not nullable, an unassigned
 * cod is serialized as 0.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class DeleteCodExternArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
    public int Cod { get; set; }

    [JsonProperty("codExtern")]
    public string CodExtern { get; set; }
}
