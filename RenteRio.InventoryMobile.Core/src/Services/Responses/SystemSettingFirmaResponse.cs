/*
 * Response model that adds one SystemSettingFirma object, from the WinMENTOR API models, to the
 * BaseResponse fields.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.System;

namespace RenteRio.InventoryMobile.Core.Services.Responses
{
    public class SystemSettingFirmaResponse : BaseResponse
    {
        public SystemSettingFirma SystemSettingFirma { get; set; }
    }
}
