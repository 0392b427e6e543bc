/*
 * Nests a document id and one OutDocumentLineContract under the JSON key request. The inner
 * properties have no JsonProperty attributes, so default naming applies to them.
 */
using RenteRio.InventoryMobile.Core.Contracts.OutDocuments;

using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

public class SaveOutDocumentLineRequest
{
    [JsonProperty("request")]
    public SaveOutDocumentLineContract Request { get; set; }
}

public class SaveOutDocumentLineContract
{
    public int IdDocument { get; set; }
    public OutDocumentLineContract Item { get; set; }
}
