/*
 * Carries a print time and printer information, or an error through the base.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    [DataContract]
    public class MarkLabelAsPrintedResponse : BaseResponse
    {
        [DataMember]
        public DateTime PrintedAtUtc { get; set; }

        [DataMember]
        public string PrinterInfo { get; set; }

        public MarkLabelAsPrintedResponse() { }

        /// <summary>
        /// The time is stored as given and its DateTimeKind is not checked, so the Utc in the name
        /// depends on the caller.
        /// </summary>
        public MarkLabelAsPrintedResponse(DateTime printedAtUtc, string printerInfo)
        {
            PrintedAtUtc = printedAtUtc;
            PrinterInfo = printerInfo;
        }

        public MarkLabelAsPrintedResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage) { }
    }
}
