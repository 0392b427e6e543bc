/*
 * Invoice number and series referenced by an item's StornoAvans.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class IesireClientItemStornoAvans
    {
        public string NrFactura { get; set; }

        public string SerieFactura { get; set; }
    }
}
