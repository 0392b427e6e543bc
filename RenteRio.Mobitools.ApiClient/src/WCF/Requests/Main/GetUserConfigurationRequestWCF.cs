/*
 * Body with an id and a company id; CompanyId is written under the JSON key fkFirma.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    internal class GetUserConfigurationRequestWCF
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("fkFirma")]
        public int CompanyId { get; set; }
    }
}
