/*
 * Response carrying a list of basic article records, created either empty to be filled or from an
 * error code and message passed to the base.
 */
using System.Collections.Generic;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class ArticoleBaseInfoResponse : BaseResponse
    {
        /// <summary>
        /// A public field, not a property, and not initialized here.
        /// </summary>
        public List<WMArticolBaseInfo> Articole;

        public ArticoleBaseInfoResponse()
        {
        }

        public ArticoleBaseInfoResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
