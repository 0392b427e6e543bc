/*
 * Holds one queued inventory line change that is waiting to sync, either built in code or read
 * from a row of the InventoryLinesSyncSequence table. It can also look up a queued row by its
 * RecordGuid.
 */
using System;
using System.Linq;
using RenteRio.DatabaseHelpers;
using RenteRio.Network.Models;
using Microsoft.Data.Sqlite;

namespace RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase.Entities
{
    public class InventoryLinesSyncSequenceEntity
    {
        /// <summary>
        /// Identifies the queued row. Only the constructors set it, and LocalDB inserts and deletes
        /// rows by this value.
        /// </summary>
        public Guid RecordGuid { get; private set; }
        public string ConnectionIdentifier { get; set; }
        public long Operation { get; set; }
        public int FKFirmaWM { get; set; }
        public int FKInventory { get; set; }
        public string BarCode { get; set; }
        public string Note { get; set; }
        public bool Valid { get; set; }
        public int? FKArticle { get; set; }
        public int? FKArticleAdministration { get; set; }
        public int? FKAccountingType { get; set; }
        public string ArticleName { get; set; }
        public string AccountingTypeName { get; set; }
        public string ArticleAdministrationName { get; set; }
        public DateTime ScanDateTime { get; set; }
        public double Quantity { get; set; }
        public InventoryLinesSyncSequenceEntity()
        {
            // A new entity gets a fresh Guid here so it can be inserted and later found or deleted
            // by RecordGuid.
            RecordGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Column names differ from property names in places, such as FKeyInventory for FKInventory
        /// and OperationType for Operation. Nullable keys fall back to null.
        /// </summary>
        public InventoryLinesSyncSequenceEntity(SqliteDataReader reader)
        {
            FKFirmaWM = reader.GetValueOrDefault<int>("FKFirmaWM", 0);
            FKInventory = reader.GetValueOrDefault<int>("FKeyInventory", 0);
            ConnectionIdentifier =reader.GetValueOrDefault<string>("ConnectionIdentifier", null);
            Operation = reader.GetValueOrDefault<long>("OperationType", 0); 
            BarCode = reader.GetValueOrDefault<string>("BarCode", null); 
            Note = reader.GetValueOrDefault<string>("Note", null); 
            // Valid is stored as an integer; only 1 reads as true, and any other value reads as
            // false.
            Valid = reader.GetValueOrDefault<long>("Valid", 0) == 1; 
            FKArticle = reader.GetValueOrDefault<int?>("FKeyArticle", null);
            FKArticleAdministration = reader.GetValueOrDefault<int?>("FKeyArticleAdministration", null);
            FKAccountingType = reader.GetValueOrDefault<int?>("FKeyAccountingType", null);
            ArticleName = reader.GetValueOrDefault<string>("ArticleName", null); 
            AccountingTypeName = reader.GetValueOrDefault<string>("AccountingTypeName", null); 
            ArticleAdministrationName = reader.GetValueOrDefault<string>("ArticleAdministrationName", null); 
            ScanDateTime = reader.GetValueOrDefault<DateTime>("ScanDateTime");
            Quantity = reader.GetValueOrDefault<double>("Quantity", 0); 
            RecordGuid = reader.GetValueOrDefault<Guid>("RecordGuid");
        }
        
        

        public static InventoryLinesSyncSequenceEntity GetInventoryLineEntity(Guid recordGuid)
        {
            // Returns null when no row matches the Guid, since FirstOrDefault on an empty list
            // gives the default.
            return DataManager.DataSource.Instance.DB.GetObjectList<InventoryLinesSyncSequenceEntity>(
                @"SELECT * FROM InventoryLinesSyncSequence WHERE " +
                " RecordGuid='" + recordGuid.ToString() + "'").FirstOrDefault();
        }
    }
}
