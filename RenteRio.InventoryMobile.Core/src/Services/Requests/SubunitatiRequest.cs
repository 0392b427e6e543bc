/*
 * Single-field body that sends an integer under codFirma.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests;

public class SubunitatiRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }
}
