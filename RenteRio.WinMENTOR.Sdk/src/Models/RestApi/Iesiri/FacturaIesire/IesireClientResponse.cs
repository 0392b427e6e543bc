/*
 * Import result for client output documents: the shared Response status plus the documents
 * reported back.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class IesireClientResponse : Response
    {
        public DocImportate[] DocumenteImportate { get; set; }
    }
}
