/*
 * Carries an integer Id, a DocumentOutType value and the two flags Operat and Listat, all nested
 * under the JSON key request. The inner contract has no JsonProperty attributes, so its keys
 * follow the serializer's default naming.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Deliveries;

public class ExportOutDocumentRequest
{
    [JsonProperty("request")]
    public ExportOutDocumentContract Request { get; set; }
}

public class ExportOutDocumentContract
{
    public int Id { get; set; }
    public RenteRio.InventoryMobile.Core.Contracts.OutDocuments.OutDocumentHeaderContract.DocumentOutType DocumentType { get; set; }
    public bool Operat { get; set; }
    public bool Listat { get; set; }
}
