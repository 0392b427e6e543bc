/*
 * Query for label history. The insert date range, firm and subunit codes and label type are plain
 * values, while the insert user and device ids are nullable and may be left out.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Requests
{
    [DataContract]
    public class LabelsHistoryRequest
    {
        [DataMember]
        public DateTime InsertDateStart { get; set; }

        [DataMember]
        public DateTime InsertDateEnd { get; set; }

        [DataMember]
        public int CodFirma { get; set; }

        [DataMember]
        public int CodSubunitate { get; set; }

        [DataMember]
        public LabelTypes LabelType { get; set; }

        [DataMember]
        public int? InsertUserId { get; set; }

        [DataMember]
        public int? InsertDeviceId { get; set; }
    }
}
