/*
 * Wraps an InfoArticleParam under the JSON key "p", matching ArticoleDetaliateRequestWCF's shape.
 */
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class InfoArticoleRequestWCF
    {
        [JsonProperty("p")]
        public InfoArticleParam Request { get; set; }
    }
}
