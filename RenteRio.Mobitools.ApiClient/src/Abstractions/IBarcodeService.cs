/*
 * Loads the server's barcode profiles asynchronously as a typed BarcodeProfilesResponse.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.System.Barcodes;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface IBarcodeService
    {
        Task<HttpResponseMessage<BarcodeProfilesResponse>> BarcodeProfilesAsync();
    }
}
