/*
 * Sends codFirma and an array of item contracts inside Data under the key p. Default naming
 * applies to the inner keys.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Receptions;

public class UpdateReceptiiPartialeRequest
{
    [JsonProperty("p")]
    public Data Param { get; set; }

    public class Data
    {
        public int CodFirma { get; set; }
        public UpdateReceptiiPartialeIntrareContract[] Items { get; set; }
    }
}
