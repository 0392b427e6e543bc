using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing.Responses
{
    /// <summary>
    /// The label templates of every label printer driver, one list per kind of template, since
    /// each kind carries its own fields.
    /// </summary>
    [DataContract]
    public class LabelPrintingTemplatesConfigResponse : BaseResponse
    {
        [DataMember]
        public List<LabelPrinterTemplateShippingConfig> ShippingConfigs { get; set; }
        [DataMember]
        public List<LabelPrinterTemplateTestConfig> TestConfigs { get; set; }

        public LabelPrintingTemplatesConfigResponse() { }

        public LabelPrintingTemplatesConfigResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
