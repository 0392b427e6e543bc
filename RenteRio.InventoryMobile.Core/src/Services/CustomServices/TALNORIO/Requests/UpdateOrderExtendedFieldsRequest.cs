
/*
 * Body for one extended-fields update: a company code plus a single entry, not an array, holding
 * CodComanda, Paleti and Obs, none declared nullable.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO.Requests
{
    public class UpdateOrderExtendedFieldsRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("request")]
        public Data Request { get; set; }

        public class Data
        {
            public int CodComanda { get; set; }
            public decimal Paleti { get; set; }
            public string Obs { get; set; }

        }
    }
}
