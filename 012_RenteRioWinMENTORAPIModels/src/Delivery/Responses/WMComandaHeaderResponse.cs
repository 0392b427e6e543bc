using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;

namespace RenteRio.WinMENTOR.API.Models.Delivery.Responses
{
    /// <summary>
    /// Response carrying the order headers.
    /// </summary>
    public class WMComandaHeaderResponse : BaseResponse
    {
        public WMComandaHeader[] Items { get; set; }
    }
}
