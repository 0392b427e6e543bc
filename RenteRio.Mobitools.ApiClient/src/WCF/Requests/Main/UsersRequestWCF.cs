/*
 * Carries one flag, showDeletedItems, as the body of a users request.
 */
namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Main
{
    using Newtonsoft.Json;
    internal class UsersRequestWCF
    {
        [JsonProperty("showDeletedItems")]
        public bool ShowDeletedItems { get; set; }
    }
}
