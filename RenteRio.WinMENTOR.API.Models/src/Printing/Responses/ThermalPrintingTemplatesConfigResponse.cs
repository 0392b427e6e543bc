/*
 * Carries the thermal printer's templates back from the service as a list, or, through the second
 * constructor, an error code and message with no templates.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    /// <summary>
    /// The thermal printer's templates, one per document type.
    /// </summary>
    [DataContract]
    public class ThermalPrintingTemplatesConfigResponse : BaseResponse
    {
        [DataMember]
        public List<ThermalPrinterTemplateConfig> Configs { get; set; }

        public ThermalPrintingTemplatesConfigResponse() { }

        /// <summary>
        /// Configs is never assigned on this path, so it stays null.
        /// </summary>
        public ThermalPrintingTemplatesConfigResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
