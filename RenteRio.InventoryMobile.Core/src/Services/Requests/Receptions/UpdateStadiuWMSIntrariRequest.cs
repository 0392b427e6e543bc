/*
 * Nests codFirma and an array of contracts inside Data under the key p. The array property is
 * named items in lowercase, and default naming keeps it as written.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Receptions;

public class UpdateStadiuWMSIntrariRequest
{
    [JsonProperty("p")]
    public Data Param { get; set; }

    public class Data
    {
        public int CodFirma { get; set; }
        public UpdateStadiuWMSIntrariContract[] items { get; set; }
    }
}
