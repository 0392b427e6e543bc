/*
 * Serializable response that carries either a list of PrinterTemplateConfig entries or an error
 * code and message, which it passes to BaseResponse.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class PrintingTemplatesConfigResponse : BaseResponse
    {
        [DataMember]
        public List<PrinterTemplateConfig> Configs;

        public PrintingTemplatesConfigResponse()
        { }

        /// <summary>
        /// Stores the caller's list reference directly.
        /// </summary>
        public PrintingTemplatesConfigResponse(List<PrinterTemplateConfig> templateConfigs)
        {
            this.Configs = templateConfigs;
        }

        /// <summary>
        /// Leaves Configs null, so callers should check the error fields before reading it.
        /// </summary>
        public PrintingTemplatesConfigResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        { }
    }
}
