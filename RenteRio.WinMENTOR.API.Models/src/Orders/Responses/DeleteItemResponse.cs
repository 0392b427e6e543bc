/*
 * Reports a RecordsToSend count after a delete, or passes an error through the base constructor.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class DeleteItemResponse : BaseResponse
    {
        [DataMember]
        public int RecordsToSend { get; set; }

        public DeleteItemResponse() { }

        public DeleteItemResponse(int recordsToSend)
        {
            RecordsToSend = recordsToSend;
        }

        /// <summary>
        /// RecordsToSend stays 0 here, which is the same value a real count of zero gives.
        /// </summary>
        public DeleteItemResponse(int errorCode, string errorMessage)
            :base(errorCode, errorMessage)
        { }
    }
}
