/*
 * Request body with four fields whose JSON names match the C# property names exactly: two integers
 * (Cod, CodSubunitate) and two strings (Prescurtat, Luna).
 */
using Newtonsoft.Json;

namespace RenteRio.InventoryMobile.Core.Services.Requests
{
    public class FirmaRequest
    {
        [JsonProperty("Cod")]
        public int Cod { get; set; }

        [JsonProperty("Prescurtat")]
        public string Prescurtat { get; set; }

        [JsonProperty("Luna")]
        public string Luna { get; set; }

        [JsonProperty("CodSubunitate")]
        public int CodSubunitate { get; set; }
    }
}
