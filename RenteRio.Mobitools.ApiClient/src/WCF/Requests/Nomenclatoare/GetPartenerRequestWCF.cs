/*
 * Body with a company id and an id, under the keys companyId and id rather than codFirma.
 */
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class GetPartenerRequestWCF
    {
        [JsonProperty("companyId")]
        public int CompanyId { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
