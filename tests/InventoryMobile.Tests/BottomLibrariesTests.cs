using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using RenteRio.BarcodeDecoder;
using RenteRio.BarcodeDecoder.Models;
using RenteRio.Http;
using RenteRio.Http.Delegates;
using RenteRio.Network;
using RenteRio.Network.Models;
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

            var result = engine.Decode("2212345012503", profile);
            Assert.True(result.IsSuccess);
            Assert.Equal("12345", result.GetValue<string>(BarcodeAttributeTypes.ItemCode));
            Assert.Equal(1.25m, result.GetValue<decimal>(BarcodeAttributeTypes.Weight));

            Assert.False(engine.Decode("2312345012503", profile).IsSuccess);
        }

        class Client : HttpServiceBase
        {
            public Client(int port) : base($"http://127.0.0.1:{port}/", new ProductHeaderValue("Tests", "1.0"), string.Empty, null, null, TimeSpan.FromSeconds(10)) { }

            public async Task<HttpResponseMessage<BaseResponse>> Post(string op, object body, HTTPRequestHeader header)
            {
                var headers = new RequestHeaders();
                foreach (var h in header.Headers) headers.Add(h.Key, h.Value);
                var content = await new JsonSerializerDelegate<object>().GetHttpContentAsync(body);
                return await Invoke(new JsonDeserializerDelegate<BaseResponse>(), HttpMethod.Post, "RenteRio.WinMentor.WebService/WMMain/" + op, content, null, headers, null);
            }
        }

        // The server side check of the request signature, as the web service runs it.
        class Verification : BaseAuthVerification
        {
            public Verification() : base(new RenteRio.Network.AuthenticationManager(1)) { }
            public bool Check(WebHeaderCollection headers, string passwordDigest) => ReadData(headers) && Verify(VerificationType.Registration, passwordDigest);
        }

        [Fact]
        public async Task SignedRequestIsSentAndAnswersAreRead()
        {
            using var server = new LoopbackServer((r, b) => r.Url.AbsolutePath == "/RenteRio.WinMentor.WebService/WMMain/GetSubunitati"
                ? (200, new { Success = r.HttpMethod == "POST" && new Verification().Check((WebHeaderCollection)r.Headers, RenteRio.Encryption.Sha256.GetHash("7#!secret!#7")),
                    ErrorCode = 0, ErrorMessage = b.ToString(Newtonsoft.Json.Formatting.None) })
                : (404, new { }));

            var client = new Client(server.Port);
            var ok = await client.Post("GetSubunitati", new { codFirma = 3 }, new HTTPRequestHeader("conn", "device", 7, "secret", "7"));
            Assert.True(ok.IsSuccessStatusCode);
            Assert.True(ok.Data.Success);
            Assert.Equal("{\"codFirma\":3}", ok.Data.ErrorMessage);

            var failed = await client.Post("Missing", null, new HTTPRequestHeader("device"));
            Assert.False(failed.IsSuccessStatusCode);
            Assert.Equal(HttpStatusCode.NotFound, failed.StatusCode);
            Assert.Equal("Not Found", failed.StatusMessage);
            Assert.Null(failed.Data);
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
                    Assert.Equal(1, db.GetDatabaseVersion());
                    var codes = db.GetObjectList("SELECT BarCode FROM Scans WHERE Quantity > 2", r => r.GetString(0)).ToList();
                    Assert.Equal(new[] { "5941234567890" }, codes);
                }
            }
            finally
            {
                SqliteConnection.ClearAllPools();
                File.Delete(path);
            }
        }
    }
}
