/*
 * Returns AdjustmentMotivation entries in a BaseResponse reply, with constructors for serializers,
 * for a filled list and for an error code and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    /// <summary>
    /// The error constructor leaves Items null.
    /// </summary>
    [DataContract]
    public class AdjustmentMotivationsResponse : BaseResponse
    {
        [DataMember]
        public List<AdjustmentMotivation> Items { get; set; }

        public AdjustmentMotivationsResponse() { }

        /// <summary>
        /// Keeps the given list reference as is, including null.
        /// </summary>
        public AdjustmentMotivationsResponse(List<AdjustmentMotivation> items)
        {
            Items = items;
        }

        public AdjustmentMotivationsResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
