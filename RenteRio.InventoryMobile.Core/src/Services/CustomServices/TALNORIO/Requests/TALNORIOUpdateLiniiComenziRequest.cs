
/*
 * Carries a batch of order-line updates for the TALNORIO customisation: a company code plus an
 * array of line entries. Each entry extends the shared order-line contract with up to ten optional
 * S/C/LOT groups. The two top-level properties have fixed JSON names. The inner properties carry
 * no attribute, so their wire names follow the serializer's settings, which by default use the
 * names as written.
 */
using RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO.Requests
{
    public class TALNORIOUpdateLiniiComenziRequest
    {
        [JsonProperty("codFirma")]
        public int CodFirma { get; set; }

        [JsonProperty("request")]
        public Data[] Request { get; set; }

        /// <summary>
        /// The groups are numbered one to ten and kept as flat properties rather than a list. Each
        /// S is an int, each C a decimal and each LOT a string, all nullable, so a line may leave
        /// any group unset.
        /// </summary>
        public class Data : WMUpdateLiniiComenziRequestContract
        {

            public int? S1 { get; set; }
            public decimal? C1 { get; set; }
            public string? LOT1 { get; set; }
            public int? S2 { get; set; }
            public decimal? C2 { get; set; }
            public string? LOT2 { get; set; }

            public int? S3 { get; set; }
            public decimal? C3 { get; set; }
            public string? LOT3 { get; set; }
            public int? S4 { get; set; }
            public decimal? C4 { get; set; }

            public string? LOT4 { get; set; }

            public int? S5 { get; set; }
            public decimal? C5 { get; set; }
            public string? LOT5 { get; set; }

            public int? S6 { get; set; }
            public decimal? C6 { get; set; }
            public string? LOT6 { get; set; }

            public int? S7 { get; set; }
            public decimal? C7 { get; set; }
            public string? LOT7 { get; set; }

            public int? S8 { get; set; }
            public decimal? C8 { get; set; }
            public string? LOT8 { get; set; }

            public int? S9 { get; set; }
            public decimal? C9 { get; set; }
            public string? LOT9 { get; set; }

            public int? S10 { get; set; }
            public decimal? C10 { get; set; }
            public string? LOT10 { get; set; }
        }
    }
}
