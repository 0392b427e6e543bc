/*
 * One document reported back in IesireClientResponse.DocumenteImportate: number, series, Operat
 * text and CodIes.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class DocImportate
    {
        public int Numar { get; set; }

        public string Serie { get; set; }

        public string Operat { get; set; }

        public int CodIes { get; set; }
    }
}
