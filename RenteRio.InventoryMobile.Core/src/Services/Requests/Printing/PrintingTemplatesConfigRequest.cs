/*
 * Sends one PageTemplateType enum value under the JSON key pageTemplateType.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Printing;

public class PrintingTemplatesConfigRequest
{
    [JsonProperty("pageTemplateType")]
    public RenteRio.WinMENTOR.API.Models.Printing.PageTemplateType PageTemplateType { get; set; }
}
