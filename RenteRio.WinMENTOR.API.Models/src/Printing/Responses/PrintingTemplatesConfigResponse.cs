/*
 * Returns PrinterTemplateConfig entries, each a document type, line length and raw template, under
 * Configs in a BaseResponse reply. The error constructor forwards code and message and leaves
 * Configs null.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    [DataContract]
    public class PrintingTemplatesConfigResponse : BaseResponse
    {
        [DataMember]
        public List<PrinterTemplateConfig> Configs { get; set; }

        public PrintingTemplatesConfigResponse() { }

        public PrintingTemplatesConfigResponse(List<PrinterTemplateConfig> templateConfigs)
        {
            Configs = templateConfigs;
        }

        public PrintingTemplatesConfigResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage) { }
    }
}
