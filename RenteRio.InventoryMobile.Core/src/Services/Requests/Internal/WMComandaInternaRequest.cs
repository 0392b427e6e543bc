/*
 * Flat body of three integer codes. The properties are declared in a different order than in
 * WMComandaRequest, but the JSON keys are the same.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Internal;

public class WMComandaInternaRequest
{
    [JsonProperty("codFirma")]
	public int CodFirma { get; set; }

    [JsonProperty("codSubunitate")]
	public int CodSubunitate { get; set; }

    [JsonProperty("cod")]
	public int Cod { get; set; }
}
