/*
 * Builds the body for saving one inventory scan line. Callers either assign Request directly or
 * pass every value to the long constructor, which copies each argument into a new contract. The
 * contract is nested under the JSON key p. Its own properties carry no JsonProperty attributes, so
 * their names follow default naming.
 */
using Newtonsoft.Json;

using System;

namespace RenteRio.InventoryMobile.Core.Services.Requests.Inventories;

public class SaveInventoryLineRequest
{
    /// <summary>
    /// Leaves Request null, so the caller must assign it before serializing. Otherwise the key p
    /// holds null instead of a line.
    /// </summary>
    public SaveInventoryLineRequest() { }

    /// <summary>
    /// The arguments are positional, and several neighbouring parameters share a type: three int?
    /// keys in a row and several strings. Swapping two of them compiles without error, so match
    /// each argument to its named property.
    /// </summary>
    public SaveInventoryLineRequest(
        int fkFirmaWM, long operation, int fkeyInventory, int? fkeyArticle, int? fkeyArticlesAdministrations, int? fkeyAccountingTypes, string barCode,
        bool valid, string note, string articleName, string accountingTypeName, string articleAdministrationName, DateTime scanDateTime, double quantity
    ) {
        this.Request = new SaveInventoryLineRequestContract()
        {
            FKFirmaWM = fkFirmaWM,
            Operation = operation,
            FKeyInventory = fkeyInventory,
            FKeyArticle = fkeyArticle,
            FKeyArticlesAdministrations = fkeyArticlesAdministrations,
            FKeyAccountingTypes = fkeyAccountingTypes,
            BarCode = barCode,
            ArticleName = articleName,
            AccountingTypeName = accountingTypeName,
            ArticleAdministrationName = articleAdministrationName,
            Valid = valid,
            Note = note,
            ScanDateTime = scanDateTime,
            Quantity = quantity
        };
    }

    [JsonProperty("p")]
    public SaveInventoryLineRequestContract Request { get; set; }

    public class SaveInventoryLineRequestContract
    {
        public long Operation { get; set; }
        public int FKFirmaWM { get; set; }
        public int FKeyInventory { get; set; }
        public int? FKeyArticle { get; set; }
        public int? FKeyArticlesAdministrations { get; set; }
        public int? FKeyAccountingTypes { get; set; }
        public string BarCode { get; set; }
        public bool Valid { get; set; }
        public string Note { get; set; }
        public string ArticleName { get; set; }
        public string AccountingTypeName { get; set; }
        public string ArticleAdministrationName { get; set; }
        public DateTime ScanDateTime { get; set; }
        public double Quantity { get; set; }
    }
}
