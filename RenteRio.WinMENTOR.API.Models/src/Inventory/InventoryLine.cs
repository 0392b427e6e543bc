using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory
{
    /// <summary>
    /// One article line of an inventory. It holds the booked (scriptic) and counted (faptic)
    /// quantities, plus what the scan found.
    /// </summary>
    [DataContract]
    public class InventoryLine
    {
        /// <summary>
        /// Inventory line unique Id
        /// </summary>
        [DataMember]
        public int? Cod { get; set; }
        /// <summary>
        /// The type of the line: True = the line was scanned from the WinMENTOR software, False = the line was scanned via a mobile device/barcode scanner
        /// </summary>
        [DataMember]
        public bool WMLine { get; set; }
        /// <summary>
        /// Foreign key to Inventory
        /// </summary>
        [DataMember]
        public int FKInventar { get; set; }
        /// <summary>
        /// Foreign to article?
        /// </summary>
        [DataMember]
        public int? FKArticol { get; set; }
        /// <summary>
        /// Description of the article
        /// </summary>
        [DataMember]
        public string Articol { get; set; }

        /// <summary>
        /// Article series number
        /// </summary>
        [DataMember]
        public int? CodSerie { get; set; }
        /// <summary>
        /// Article scripted quantity
        /// </summary>
        [DataMember]
        public decimal Scriptic { get; set; }
        /// <summary>
        /// Article physical quantity
        /// </summary>
        [DataMember]
        public decimal Faptic { get; set; }
        /// <summary>
        /// 	Line order
        /// </summary>
        [DataMember]
        public int? Ordine { get; set; }
        /// <summary>
        /// The Local Stock associated with the Article from the Stock
        /// </summary>
        [DataMember]
        public int? TipSerie { get; set; }
        /// <summary>
        /// The value of the article
        /// </summary>
        [DataMember]
        public decimal Valoare { get; set; }

        /// <summary>
        /// Scanned barcode
        /// </summary>
        [DataMember]
        public string BarCode { get; set; }
        /// <summary>
        /// Foreign key to ArticlesAdministrations
        /// </summary>
        [DataMember]
        public int? FKArticlesAdministrations { get; set; }
        /// <summary>
        /// Foreign key to Articles TypesAccounting
        /// </summary>
        [DataMember]
        public int? FKAccountingTypes { get; set; }
        /// <summary>
        /// GUID for the line (this is used for the scan history table)
        /// </summary>
        [DataMember]
        public Guid? RecordGuid { get; set; }
        /// <summary>
        /// UM for the current article (it is used to find out if this is a service article, as they don't have a UM)
        /// </summary>
        [DataMember]
        public string UM { get; set; }
        /// <summary>
        /// Id of the scanned administration
        /// </summary>
        [DataMember]
        public int? FKArticlesAdministrationsScanned { get; set; }
        /// <summary>
        /// Name of the scanned administration
        /// </summary>
        [DataMember]
        public string ArticlesAdministrationsScanned { get; set; }
        /// <summary>
        /// Id of the scanned accounting type
        /// </summary>
        [DataMember]
        public int? FKAccountingTypesScanned { get; set; }
        /// <summary>
        /// Name of the scanned accounting type
        /// </summary>
        [DataMember]
        public string AccountingTypesScanned { get; set; }
        /// <summary>
        /// Scanned quantity
        /// </summary>
        [DataMember]
        public decimal QuantityScanned { get; set; }
        /// <summary>
        /// Valid line
        /// </summary>
        [DataMember]
        public bool IsValid { get; set; }
        /// <summary>
        /// Notes
        /// </summary>
        [DataMember]
        public string Notes { get; set; }
        /// <summary>
        /// Item location
        /// </summary>
        [DataMember]
        public string Location { get; set; }
        /// <summary>
        /// Factory that copies all the given values into a new line. The scriptic argument is an
        /// int and is widened into the decimal Scriptic.
        /// </summary>
        public static InventoryLine Get(int? cod, int fkInventar, bool wmLine, int? fkArticol, string articol, int? codSerie, int scriptic, decimal faptic, int? ordine, int? tipSerie, decimal valoare, string barCode, int? fkArticlesAdministrations, int? fkArticlesAdministrationsScanned, string articlesAdministrationsScanned, int? fkAccountingTypes, int? fkAccountingTypesScanned, string accountingTypesScanned, decimal quantityScanned, bool isValid, string notes, Guid? recordGuid, string um, string location)
        {
            // Initializer order does not matter here, as every member is set on its own.
            return new InventoryLine()
            {
                Cod = cod,
                CodSerie = codSerie,
                Faptic = faptic,
                FKArticol = fkArticol,
                WMLine = wmLine,
                FKInventar = fkInventar,
                Ordine = ordine,
                Scriptic = scriptic,
                TipSerie = tipSerie,
                Valoare = valoare,
                BarCode = barCode,
                FKArticlesAdministrations = fkArticlesAdministrations,
                FKArticlesAdministrationsScanned = fkArticlesAdministrationsScanned,
                ArticlesAdministrationsScanned = articlesAdministrationsScanned,
                FKAccountingTypes = fkAccountingTypes,
                FKAccountingTypesScanned = fkAccountingTypesScanned,
                AccountingTypesScanned = accountingTypesScanned,
                QuantityScanned = quantityScanned,
                IsValid = isValid,
                Notes = notes,
                Articol = articol,
                RecordGuid = recordGuid,
                UM = um,
                Location = location
            };
        }
    }
}
