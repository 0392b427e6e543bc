/*
 * Flat body of two integer codes and a StadiiWMSComenzi value, which is declared inside
 * IDeliveryService. Each is written under an explicit camel-case key.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

public class UpdateStadiuComandaRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codComanda")]
    public int CodComanda { get; set; }

    [JsonProperty("stadiu")]
    public IDeliveryService.StadiiWMSComenzi Stadiu { get; set; }
}
