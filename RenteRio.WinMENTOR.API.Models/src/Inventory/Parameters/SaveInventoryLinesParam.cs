/*
 * Carries one inventory line as a data contract. Operation selects insert, update or delete.
 * FKFirmaWM and FKeyInventory tie the line to a firm and an inventory. The other members hold the
 * barcode, names, note, quantity and scan time.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Inventory.Parameters
{
    [DataContract]
    public class SaveInventoryLinesParam
    {
        /// <summary>
        /// Declared order gives Insert 0, Update 1 and Delete 2, so reordering changes the number
        /// behind each existing value.
        /// </summary>
        public enum OperationType
        {
            Insert,
            Update,
            Delete
        }

        [DataMember]
        public OperationType Operation { get; set; }

        [DataMember]
        public int FKFirmaWM { get; set; }

        [DataMember]
        public int FKeyInventory { get; set; }

        /// <summary>
        /// These three keys are nullable and can be left unset. FKFirmaWM and FKeyInventory are
        /// plain ints and default to 0.
        /// </summary>
        [DataMember]
        public int? FKeyArticle { get; set; }

        [DataMember]
        public int? FKeyArticlesAdministrations { get; set; }

        [DataMember]
        public int? FKeyAccountingTypes { get; set; }

        [DataMember]
        public string BarCode { get; set; }

        [DataMember]
        public bool Valid { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public string ArticleName { get; set; }

        [DataMember]
        public string AccountingTypeName { get; set; }

        [DataMember]
        public string ArticleAdministrationName { get; set; }

        [DataMember]
        public DateTime ScanDateTime { get; set; }

        [DataMember]
        public double Quantity { get; set; }

        public SaveInventoryLinesParam() { }

    }
}
