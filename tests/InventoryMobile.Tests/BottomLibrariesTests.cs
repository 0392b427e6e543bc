/*
 * Drives three libraries directly, with no app or server started. A barcode decoder reads fields
 * at fixed positions, and an authentication manager caps how many devices can register. A SQLite
 * database class is opened twice on a fresh file, to check that its version stays the same and
 * that its rows can be read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using RenteRio.BarcodeDecoder;
using RenteRio.BarcodeDecoder.Models;
using RenteRio.SQLite;
using Xunit;

namespace InventoryMobile.Tests
{
    public class BottomLibrariesTests
    {
        [Fact]
        public void WeightBarcodeIsDecodedByItsProfile()
        {
            var profile = new BarcodeProfile
            {
                Identifier = "22", TotalLength = 13, Strategy = ParsingStrategy.FixedPosition,
                ConfigLines = new List<BarcodeSetup>
                {
                    new BarcodeSetup { Attribute = new BarcodeAttribute { Type = BarcodeAttributeTypes.ItemCode, BarcodeDataType = BarcodeDataType.String }, StartPos = 2, Length = 5 },
                    new BarcodeSetup { Attribute = new BarcodeAttribute { Type = BarcodeAttributeTypes.Weight, BarcodeDataType = BarcodeDataType.Decimal }, StartPos = 7, Length = 5, Multiplier = 0.001m },
                }
            };
            var engine = new BarcodeDecoderEngine();

            // The profile reads the item code from index 2 for 5 characters ("12345") and the
            // weight from index 7 for 5 characters ("01250"); multiplied by 0.001, the weight
            // gives 1.25.
            var result = engine.Decode("2212345012503", profile);
            Assert.True(result.IsSuccess);
            Assert.Equal("12345", result.GetValue<string>(BarcodeAttributeTypes.ItemCode));
            Assert.Equal(1.25m, result.GetValue<decimal>(BarcodeAttributeTypes.Weight));

            // This code has the same digits but starts with "23" rather than the profile's "22",
            // so decoding fails.
            Assert.False(engine.Decode("2312345012503", profile).IsSuccess);
        }

        [Fact]
        public void DeviceRegistrationStopsAtTheLicensedNumberOfDevices()
        {
            var manager = new RenteRio.Network.AuthenticationManager(2);

            Assert.True(manager.RegisterDevice("a") && manager.RegisterDevice("b"));
            Assert.False(manager.RegisterDevice("c"));
            // A device that is already registered is accepted again, even when the limit of 2 has
            // been reached.
            Assert.True(manager.RegisterDevice("a"));
        }

        class ScansDb : DB
        {
            public ScansDb(string path) : base(path, "BottomLibrariesUpTo", typeof(BottomLibrariesTests).Assembly) { }
        }

        [Fact]
        public void SqliteFileIsUpgradedOnceAndQueried()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            try
            {
                using (var db = new ScansDb(path))
                {
                    Assert.Equal(1, db.GetDatabaseVersion());
                    Assert.Equal(1, db.InsertRecord("INSERT INTO Scans VALUES ('5941234567890', 2.5)"));
                    db.InsertRecord("INSERT INTO Scans VALUES ('5940000000001', 1)");
                }
                using (var db = new ScansDb(path))
                {
                    // The second open still reports version 1, and the rows written on the first
                    // open are still there.
                    Assert.Equal(1, db.GetDatabaseVersion());
                    var codes = db.GetObjectList("SELECT BarCode FROM Scans WHERE Quantity > 2", r => r.GetString(0)).ToList();
                    Assert.Equal(new[] { "5941234567890" }, codes);
                }
            }
            finally
            {
                // Pooled connections can keep the file open; clearing the pools lets File.Delete
                // remove it.
                SqliteConnection.ClearAllPools();
                File.Delete(path);
            }
        }
    }
}
