/*
 * Sends two integers under the keys fkFirma and fkSubunitate. Beside them, an IncasariAgentRequest
 * model is nested under the key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Incasari;

public class IncasareAgentRequestWCF
{
    [JsonProperty("fkFirma")]
    public int FkFirma { get; set; }

    [JsonProperty("fkSubunitate")]
    public int FkSubunitate { get; set; }

    [JsonProperty("request")]
    public WinMENTOR.API.Models.Incasari.Requests.IncasariAgentRequest Request { get; set; }
}
