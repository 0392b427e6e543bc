/*
 * One series entry of an item line: its code, quantity, remarks, and optional production and
 * expiry dates.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    using System;

    public class IesireClientItemSerie
    {
        public string Serie { get; set; }

        public double Cant { get; set; }

        public string Observatii { get; set; }

        public DateTime? DataProd { get; set; }

        public DateTime? DataExpirare { get; set; }
    }
}
