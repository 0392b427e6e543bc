/*
 * Carries a list of WMGestiune records, or an error code and message handed to BaseResponse.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Nomenclatoare
{
    public class GestiuniResponse : BaseResponse
    {
        /// <summary>
        /// Neither constructor sets this list, so it stays null until assigned.
        /// </summary>
        public List<WMGestiune> Gestiuni { get; set; }

        public GestiuniResponse() : base() { }
        public GestiuniResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
