/*
 * Public, unlike the sibling bodies; carries the thermal page template type enum under the JSON
 * key pageTemplateType.
 */
using RenteRio.WinMENTOR.API.Models.Printing;
using Newtonsoft.Json;

namespace RenteRio.Mobitools.ApiClient.WCF.Requests.Printing
{
    public class PrintingTemplatesConfigRequestWCF
    {
        [JsonProperty("pageTemplateType")]
        public ThermalPrinterPageTemplateType PageTemplateType { get; set; }
    }
}
