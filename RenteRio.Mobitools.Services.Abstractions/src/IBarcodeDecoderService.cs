using System.Threading.Tasks;
using RenteRio.BarcodeDecoder.Models;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.Mobitools.Services.Abstractions
{
    /// <summary>
    /// Decodes scanned barcodes with the profiles loaded from the server.
    /// </summary>
    public interface IBarcodeDecoderService
    {
        BarcodeDecodeResult DecodeBarCode(string barcode);

        Task<BaseResponse> RefreshDataAsync();
    }
}
