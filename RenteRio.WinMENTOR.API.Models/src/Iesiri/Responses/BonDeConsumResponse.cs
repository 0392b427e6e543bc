/*
 * Wraps one BonDeConsum for the client, with one constructor for the found item and one that
 * passes an error code and message to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri.Responses
{
    [DataContract]
    public class BonDeConsumResponse : BaseResponse
    {
        [DataMember]
        public BonDeConsum Item { get; set; }

        public BonDeConsumResponse()
        {
        }

        public BonDeConsumResponse(BonDeConsum item)
        {
            Item = item;
        }

        /// <summary>
        /// Item stays null on this path.
        /// </summary>
        public BonDeConsumResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
