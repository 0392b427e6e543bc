/*
 * Flat search body with two required integer codes, an optional numeric cod and three string
 * filters, each under its own camel-case key. Any filter that is not set stays null.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class ArticoleBaseInfoRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("codSubunitate")]
    public int CodSubunitate { get; set; }

    [JsonProperty("cod")]
    public int? Cod { get; set; }

    [JsonProperty("codIntern")]
    public string CodIntern { get; set; }

    [JsonProperty("codExtern")]
    public string CodExtern { get; set; }

    [JsonProperty("searchText")]
    public string SearchText { get; set; }
}
