/*
 * Extends the shared DB wrapper with two local tables. SYS_MainSettings is a key/value store
 * addressed by Settings enum names, and InventoryLinesSyncSequence is a queue of inventory line
 * changes grouped by connection identifier. Each settings setter checks whether the key's row
 * exists and then inserts or updates it, and each getter returns the caller's default when the row
 * is missing. InsertSyncSequence fills the queue, RecordsToSyncCount measures it,
 * GetNextRecordToSend reads it one row at a time, and DeleteSyncSequence empties it row by row.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RenteRio.DatabaseHelpers;
using RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase.Entities;
using RenteRio.SQLite;
using Microsoft.Data.Sqlite;

namespace RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase
{
    public class LocalDB : DB
    {
        /// <summary>
        /// Format in which InsertSyncSequence writes ScanDateTime as text. It is applied with the
        /// invariant culture so the output does not depend on the device locale.
        /// </summary>
        private const string dtFormat = "yyyy-MM-dd HH:mm:ss.sss";

        public enum OperationType
        {
            Insert = 0,
            Update = 1,
            Delete = 2
        }


        public enum Settings
        {
            Language = 0
        }


        /// <summary>
        /// Passes the database file path, the "DBVersion" name and the assembly straight to the DB
        /// base class.
        /// </summary>
        public LocalDB(Assembly assembly, string dbFilePath) : base(dbFilePath, "DBVersion", assembly)
        {
        }


        public void SetSetting(Settings setting, int numericValue)
        {
            // The row key is the enum member's name, so Settings.Language is stored under
            // SettingName 'Language'.
            string key = Enum.GetName(typeof(Settings), setting);

            // Upsert in two statements. A new row gets NumericValue and an empty StringValue,
            // while an existing row has only NumericValue changed, so any StringValue already
            // stored is kept.
            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                this.ExecuteNonQuery(
                    $"INSERT INTO SYS_MainSettings (SettingName,StringValue,NumericValue) VALUES ('{key}','',{numericValue})");
            }
            else
            {
                this.ExecuteNonQuery($"UPDATE SYS_MainSettings SET NumericValue={numericValue} WHERE SettingName='{key}'");
            }
        }

        public void SetSetting(Settings setting, string stringValue)
        {
            string key = Enum.GetName(typeof(Settings), setting);

            // A new row stores the string with NumericValue 0, and an update rewrites only
            // StringValue. A null value is written as an empty string literal.
            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                this.ExecuteNonQuery(
                    $"INSERT INTO SYS_MainSettings (SettingName,StringValue,NumericValue) VALUES ('{key}','{stringValue?.FormatForSQL()}',0)");
            }
            else
            {
                this.ExecuteNonQuery($"UPDATE SYS_MainSettings SET StringValue='{stringValue?.FormatForSQL()}' WHERE SettingName='{key}'");
            }
        }
        
        public void SetSetting(Settings setting, bool value)
        {
            string key = Enum.GetName(typeof(Settings), setting);

            // Booleans are stored as 1 or 0 in NumericValue, the same column the int overload
            // writes.
            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                this.ExecuteNonQuery(
                    $"INSERT INTO SYS_MainSettings (SettingName,StringValue,NumericValue) VALUES ('{key}','',{(value ? 1 : 0)})");
            }
            else
            {
                this.ExecuteNonQuery($"UPDATE SYS_MainSettings SET NumericValue={(value ? 1 : 0)} WHERE SettingName='{key}'");
            }
        }

        public int GetSetting(Settings setting,int defaultNumericValue)
        {
            string key = Enum.GetName(typeof(Settings), setting);

            // A missing row yields the caller's default; the value is read only after the count
            // shows the row exists.
            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                return defaultNumericValue;
            }
            else
            {
                return Convert.ToInt32(ExecuteScalar($"Select NumericValue FROM SYS_MainSettings WHERE SettingName='{key}'" ));
            }
        }
        
        public string GetSetting(Settings setting, string defaultStringValue)
        {
            string key = Enum.GetName(typeof(Settings), setting);

            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                return defaultStringValue;
            }
            else
            {
                return Convert.ToString(ExecuteScalar($"Select StringValue FROM SYS_MainSettings WHERE SettingName='{key}'" ));
            }
        }
        
        public bool GetSetting(Settings setting, bool defaultValue)
        {
            string key = Enum.GetName(typeof(Settings), setting);

            if (Convert.ToInt32(ExecuteScalar($"Select count(*) FROM SYS_MainSettings WHERE SettingName='{key}'")) ==
                0)
            {
                return defaultValue;
            }
            else
            {
                // Only a stored 1 reads as true. A NumericValue of 2 written through the int
                // overload, for example, gives false.
                return Convert.ToInt32(ExecuteScalar($"Select NumericValue FROM SYS_MainSettings WHERE SettingName='{key}'" )) == 1;
            }
        }
        
        
        public int RecordsToSyncCount(string connectionIdentifier)
        {
            // Counts every queued row for one connection identifier; rows under other identifiers
            // are not included.
            return Convert.ToInt32(ExecuteScalar($"Select count(*) FROM InventoryLinesSyncSequence WHERE ConnectionIdentifier='" + connectionIdentifier?.FormatForSQL()+"'"));
        }

        public InventoryLinesSyncSequenceEntity GetNextRecordToSend(string connectionIdentifier)
        {
            // Reads through DataManager.DataSource.Instance.DB and returns one pending row for the
            // identifier, or null when there is none. With no ORDER BY, the query itself does not
            // fix which pending row is returned.
            return DataManager.DataSource.Instance.DB.GetObjectList<InventoryLinesSyncSequenceEntity>(
                @"SELECT RecordGuid,FKeyInventory,BarCode,Note,Valid,FKeyArticle,FKeyArticleAdministration,FKeyAccountingType,ArticleName,AccountingTypeName,ArticleAdministrationName,ScanDateTime,Quantity,ConnectionIdentifier,FKFirmaWM,OperationType
        FROM InventoryLinesSyncSequence WHERE ConnectionIdentifier='" + connectionIdentifier?.FormatForSQL() +"' LIMIT 1").FirstOrDefault();
        }
        
        
        public void InsertSyncSequence(InventoryLinesSyncSequenceEntity syncSequenceEntity)
        {
            // Unset nullable foreign keys become SQL NULL, so a null FKArticle writes NULL rather
            // than 0. Quantity is formatted with the invariant culture, so 2.5 is written as 2.5,
            // not 2,5.
            this.ExecuteNonQuery(
                "INSERT INTO InventoryLinesSyncSequence " +
                "(RecordGuid, FKeyInventory, BarCode, Note, Valid, FKeyArticle, FKeyArticleAdministration, FKeyAccountingType, ArticleName, AccountingTypeName, ArticleAdministrationName, ScanDateTime, Quantity, ConnectionIdentifier, FKFirmaWM, OperationType) VALUES ('" +
                syncSequenceEntity.RecordGuid.ToString() + "'" +
                $",{syncSequenceEntity.FKInventory}" +
                ",'" + syncSequenceEntity.BarCode?.FormatForSQL() + "'" +
                ",'" + syncSequenceEntity.Note.FormatForSQL() + "'" +
                $",{(syncSequenceEntity.Valid ? 1 : 0)}" +
                ","+(syncSequenceEntity.FKArticle?.ToString()??"NULL")  +
                ","+(syncSequenceEntity.FKArticleAdministration?.ToString()??"NULL") +
                ","+(syncSequenceEntity.FKAccountingType?.ToString()??"NULL") +
                ",'" + syncSequenceEntity.ArticleName.FormatForSQL() + "'" +
                ",'" + syncSequenceEntity.AccountingTypeName.FormatForSQL() + "'" +
                ",'" + syncSequenceEntity.ArticleAdministrationName.FormatForSQL() + "'" +
                ",'" + syncSequenceEntity.ScanDateTime.ToString(dtFormat, CultureInfo.InvariantCulture) + "'" +
                ","+syncSequenceEntity.Quantity.ToString(CultureInfo.InvariantCulture).FormatForSQL()+"" +
                ",'" + syncSequenceEntity.ConnectionIdentifier?.FormatForSQL()  + "'" +
                $",'{syncSequenceEntity.FKFirmaWM}'" +
                $",{syncSequenceEntity.Operation}" +
                ")");
        }
        
        public void DeleteSyncSequence(InventoryLinesSyncSequenceEntity syncSequence)
        {
            // Removes the rows whose RecordGuid matches. After a pending record is handled and
            // deleted, the next GetNextRecordToSend call moves on to another row.
            this.ExecuteNonQuery($"DELETE FROM InventoryLinesSyncSequence WHERE RecordGuid='" + syncSequence.RecordGuid + "'");
        }
    }
}
