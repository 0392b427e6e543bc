/*
 * Carries one integer id, serialized under the JSON key "id".
 */
namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    using Newtonsoft.Json;
    internal class UserGroupRequestWCF
    {
        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
