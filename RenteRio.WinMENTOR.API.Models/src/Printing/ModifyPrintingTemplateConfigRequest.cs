/*
 * Serializable request that wraps one PrinterTemplateConfig in a DataMember field alongside the
 * BaseRequest fields.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class ModifyPrintingTemplateConfigRequest : BaseRequest
    {
        [DataMember]
        public PrinterTemplateConfig Config;
    }
}
