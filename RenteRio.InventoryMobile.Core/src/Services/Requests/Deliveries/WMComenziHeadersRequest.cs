/*
 * Request body for fetching order headers: company and subunit codes in JSON, plus a filter whose
 * optional fields narrow the result.
 */
using System;
using Newtonsoft.Json;
using RenteRio.InventoryMobile.Core.Services.Responses.Deliveries;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries
{
    public class WMComenziHeadersRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("codSubunitate")]
        public int CodSubunitate { get; set; }

        /// <summary>
        /// The property named Fiter is written to JSON as "filter".
        /// </summary>
        [JsonProperty("filter")]
        public WMComenziHeadersRequestContract Fiter { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so its fields serialize under their C# names unless the
    /// serializer settings change that. Nullable fields let each criterion be left unset.
    /// </summary>
    public class WMComenziHeadersRequestContract
    {
        public int? Cod { get; set; }

        public DateTime? DataDocumentFrom { get; set; }

        public DateTime? DataDocumentTo { get; set; }

        public string FreeTextFilter { get; set; }

        public bool? DoarDispozitiiDeLivrare { get; set; }

        public bool? Deschise { get; set; }

        public WMComandaHeaderContract.StatusEnum[] Statuses { get; set; }

        public DateTime? DataLivrareFrom { get; set; }

        public DateTime? DataLivrareTo { get; set; }

        public int? CodClasaPartener { get; set; }
        public int? CodAgent { get; set; }

        public IDeliveryService.StadiiWMSComenzi[] StatiuWMS { get; set; }


    }
}
