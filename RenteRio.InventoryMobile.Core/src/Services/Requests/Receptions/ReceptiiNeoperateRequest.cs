/*
 * Nests codFirma and a SimbolGestiune string inside Data under the key p. The inner keys follow
 * default naming.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Receptions;

public class ReceptiiNeoperateRequest
{
    [JsonProperty("p")]
    public Data Param {get;set;}

    public class Data
    {
        public int CodFirma { get; set; }
        public string SimbolGestiune { get; set; }
    }
}
