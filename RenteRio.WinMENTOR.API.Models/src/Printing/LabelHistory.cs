/*
 * One stored label record, made of insert and last-update audit fields, the label type and
 * description, the inserting device, the label data as a string, and print details.
 */
using System.Runtime.Serialization;
using System;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class LabelHistory
    {
        [DataMember]
        public Guid Record_Guid { get; set; }

        [DataMember]
        public DateTime Record_InsertDateTime { get; set; }

        [DataMember]
        public int Record_FKeyInsertUser { get; set; }

        [DataMember]
        public string Record_InsertUser { get; set; }

        [DataMember]
        public DateTime Record_LastUpdateDateTime { get; set; }

        [DataMember]
        public int Record_FKeyLastUpdateUser { get; set; }

        [DataMember]
        public string Record_LastUpdateUser { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public LabelTypes LabelType { get; set; }

        [DataMember]
        public int IdInsertDevice { get; set; }

        [DataMember]
        public string InsertDevice { get; set; }

        [DataMember]
        public string InsertDeviceDesc { get; set; }

        [DataMember]
        public string LabelDescription { get; set; }

        /// <summary>
        /// Label data travels as a single string and is not parsed in this class.
        /// </summary>
        [DataMember]
        public string LabelDataJson { get; set; }

        /// <summary>
        /// Null when no print time is recorded, and PrinterInfo is carried beside it as plain text.
        /// </summary>
        [DataMember]
        public DateTime? PrintedAt { get; set; }

        [DataMember]
        public string PrinterInfo { get; set; }
    }
}
