/*
 * Search body with codFirma and three string filters that stay null when unset. It also has a
 * showAddress flag, which defaults to false because it is not nullable.
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class SearchParteneriRequest
{
    [JsonProperty("codFirma")]
    public int CodFirma { get; set; }

    [JsonProperty("searchText")]
    public string SearchText { get; set; }

    [JsonProperty("codIntern")]
    public string CodIntern { get; set; }

    [JsonProperty("codExtern")]
    public string CodExtern { get; set; }

    [JsonProperty("showAddress")]
    public bool ShowAddress { get; set; }
}
