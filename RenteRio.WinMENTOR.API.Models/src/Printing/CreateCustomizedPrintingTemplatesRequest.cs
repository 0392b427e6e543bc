/*
 * Serializable request that pairs one printer name with a list of template names and a
 * PrintingTypeGenerationEnum value, adding these three DataMember fields to those of BaseRequest.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using CosmosDB.DAL.DataModels.Users;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class CreateCustomizedPrintingTemplatesRequest : BaseRequest
    {
        [DataMember]
        public string PrinterName;
        [DataMember]
        public List<string> TemplateNames;
        [DataMember]
        public PrintingTypeGenerationEnum PrintingType;

        public CreateCustomizedPrintingTemplatesRequest()
        { }
    }
}
