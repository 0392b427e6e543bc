/*
 * Serializable request that adds a single DataMember printer name to the BaseRequest fields.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class GetPrintingTemplateConfigRequest : BaseRequest
    {
        [DataMember]
        public string PrinterName;

        public GetPrintingTemplateConfigRequest()
        { }
    }
}
