/*
 * Envelope that nests an AdaugaModificaPartenerRequest under the JSON key "request", giving the
 * shape {"request": {...}}.
 */
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Nomenclatoare
{
    internal class AdaugaModificaPartenerRequestWCF
    {
        [JsonProperty("request")]
        public AdaugaModificaPartenerRequest Request { get; set; }
    }
}
