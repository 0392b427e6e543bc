/*
 * Partner search body: company code, free search text, and internal and external code filters. It
 * also has a non-nullable ShowAddress flag that is always present and defaults to false.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class SearchParteneriRequestWCF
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
}
