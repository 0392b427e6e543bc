/*
 * Response carrying an array of reception documents, or an error code and message handed to the
 * base.
 */
using RenteRio.Network.Models;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Receptions
{
    public class ReceptiiNeoperateResponse : BaseResponse
    {
        /// <summary>
        /// Array property with no initializer, so it stays null until assigned.
        /// </summary>
        public DocumentReceptionsContract[] Documents { get; set; }

        public ReceptiiNeoperateResponse()
        {
        }

        public ReceptiiNeoperateResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
