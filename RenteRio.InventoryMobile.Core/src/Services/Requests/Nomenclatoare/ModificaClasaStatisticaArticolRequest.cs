/*
 * Three required integers under camel-case keys. None of them is nullable, so an unassigned one is
 * serialized as 0.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class ModificaClasaStatisticaArticolRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codArticol")]
    public int CodArticol { get; set; }

    [JsonProperty("codClasaStatistica")]
    public int CodClasaStatistica { get; set; }
}
