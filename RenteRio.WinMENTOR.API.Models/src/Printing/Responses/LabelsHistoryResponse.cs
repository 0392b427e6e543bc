/*
 * Returns a list of LabelHistory records. The parameterless constructor serves serializers, the
 * list constructor stores the given reference, and the error constructor leaves Items null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    [DataContract]
    public class LabelsHistoryResponse : BaseResponse
    {
        [DataMember]
        public List<LabelHistory> Items { get; set; }

        public LabelsHistoryResponse()
        { }

        public LabelsHistoryResponse(List<LabelHistory> items)
        {
            Items = items;
        }

        public LabelsHistoryResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage) { }
    }
}
