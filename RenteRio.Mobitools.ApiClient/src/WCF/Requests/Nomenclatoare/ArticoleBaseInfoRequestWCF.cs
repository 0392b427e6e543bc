/*
 * Flat query body: company and subunit codes, plus filters made of a nullable article code and
 * internal code, external code and search text strings.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class ArticoleBaseInfoRequestWCF
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        /// <summary>
        /// Nullable, so the article code can be null instead of defaulting to 0.
        /// </summary>
        [JsonProperty("cod")]
        public int? Cod { get; set; }
        
        [JsonProperty("codIntern")]
        public string CodIntern { get; set; }

        [JsonProperty("codExtern")]
        public string CodExtern { get; set; }

        [JsonProperty("searchText")]
        public string SearchText { get; set; }
    }
}
