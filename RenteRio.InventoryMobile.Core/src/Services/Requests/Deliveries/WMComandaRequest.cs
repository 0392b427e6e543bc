/*
 * Flat body of three integer codes, written under the JSON keys codFirma, cod and codSubunitate.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

public class WMComandaRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("cod")]
	public int Cod { get; set; }

    [JsonProperty("codSubunitate")]
	public int CodSubunitate { get; set; }
}
