/*
 * Wraps an AdaugaModificaPartenerRequest model under the single JSON key request.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class AdaugaModificaPartenerRequestWCF
{
    [JsonProperty("request")]
    public WinMENTOR.API.Models.Nomenclatoare.Parameteres.AdaugaModificaPartenerRequest Request { get; set; }
}
