/*
 * Tests the HTTP service clients against LoopbackServer, an HttpListener on a free loopback port.
 * The server reads each request body as JSON, records it in Calls, and answers with the status and
 * object its handler returns. The tests check the path, method, body and session headers of each
 * call, recomputing XAuth with ExpectedXAuth. They also check how HTTP failures and failures
 * reported in the response body reach callers, and that a queued inventory line survives a
 * rejected upload until the device registers and a later upload is accepted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.BarcodeDecoder;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataAccessLayer.LocalDatabase.Entities;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.Encryption;
using RenteRio.Mobitools.ApiClient;
using RenteRio.Mobitools.Services;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// A loopback web service for one test: answers each call with what the handler computes from
    /// the request, and keeps the requests it saw.
    /// </summary>
    internal sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// The handler gets the request and its parsed body, which is null when the body is empty,
        /// and returns a status and an answer; JObject.FromObject needs that answer to be an
        /// object, not an array or a primitive.
        /// </summary>
        readonly Func<HttpListenerRequest, JObject, (int Status, object Body)> _handler;
        /// <summary>
        /// Calls is written by the listener loop while tests read it, so readers lock it, as the
        /// queued-scan test does.
        /// </summary>
        public readonly List<(HttpListenerRequest Request, JObject Body)> Calls = new List<(HttpListenerRequest, JObject)>();
        public int Port { get; }

        public LoopbackServer(Func<HttpListenerRequest, JObject, (int Status, object Body)> handler)
        {
            // A TcpListener on port 0 gets a free port from the system and is stopped at once, so
            // that HttpListener can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _handler = handler;
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            // The loop runs on the thread pool, so the constructor returns as soon as the listener
            // is started.
            Task.Run(Loop);
        }

        async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // Dispose closes the listener, which makes the pending GetContextAsync throw;
                // returning here ends the loop.
                try { ctx = await _listener.GetContextAsync(); } catch { return; }
                var text = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                // An empty body, or the literal "null", yields no JObject instead of a parse
                // error.
                var body = string.IsNullOrEmpty(text) || text == "null" ? null : JObject.Parse(text);
                lock (Calls) Calls.Add((ctx.Request, body));
                var (status, answer) = _handler(ctx.Request, body);
                ctx.Response.StatusCode = status;
                var bytes = System.Text.Encoding.UTF8.GetBytes(JObject.FromObject(answer).ToString());
                ctx.Response.ContentType = "application/json";
                await ctx.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Closing stops the listener and ends Loop through the exception caught there.
        /// </summary>
        public void Dispose() => _listener.Close();
    }

    public class ServiceLayerTests
    {
        /// <summary>
        /// The default user 7 and password "pw" are the values the first test feeds into
        /// ExpectedXAuth.
        /// </summary>
        static SessionContext Session(int? userId = 7, string password = "pw") =>
            new SessionContext { DeviceId = "dev-1", DatabaseConnectionIdentifier = "conn-1", UserId = userId, Password = password };

        /// <summary>
        /// The platform and version arguments appear in the user agent, which the first test checks
        /// for "Android/1.0".
        /// </summary>
        static HttpMainService Main(LoopbackServer server, SessionContext session) =>
            new HttpMainService(null, session, "127.0.0.1", server.Port, TimeSpan.FromSeconds(10), "Android", "1.0");

        static string Header(HttpListenerRequest request, string name) => request.Headers[name];

        /// <summary>The XAuth the server recomputes from the headers and the password it keeps.</summary>
        static string ExpectedXAuth(HttpListenerRequest r, string password)
        {
            var user = Header(r, "UserId");
            // Without a UserId header the password is left out: the digest is empty and only the
            // other headers are hashed.
            var digest = string.IsNullOrEmpty(user) ? "" : Sha256.GetHash($"{user}#!{password}!#{user}");
            // The headers are joined in a fixed order with no separator; a missing header adds
            // nothing to the joined text.
            return Sha256.GetHash($"{Header(r, "DeviceId")}{Header(r, "DatabaseConnectionId")}{user}{digest}{Header(r, "Timestamp")}{Header(r, "RequestIdentifier")}");
        }

        [Fact]
        public async Task A_call_posts_its_body_with_the_signed_session_headers_and_a_missing_operation_reads_as_http_failure()
        {
            // Only paths ending in /GetSubunitati succeed; every other operation gets a 404, which
            // the second call in this test relies on.
            using var server = new LoopbackServer((r, b) => r.Url.AbsolutePath.EndsWith("/GetSubunitati") ? (200, new { Success = true, Subunitati = new object[0] }) : (404, new { }));

            var response = await Main(server, Session()).GetSubunitati(3);

            Assert.True(response.IsSuccessStatusCode && response.Data.Success);
            var (request, body) = server.Calls[0];
            Assert.Equal("POST", request.HttpMethod);
            Assert.Equal("/RenteRio.WinMentor.WebService/WMMain/GetSubunitati", request.Url.AbsolutePath);
            // The argument 3 travels in the JSON body as codFirma.
            Assert.Equal(3, (int)body["codFirma"]);
            Assert.Equal("dev-1", Header(request, "DeviceId"));
            Assert.Equal("conn-1", Header(request, "DatabaseConnectionId"));
            Assert.Equal("7", Header(request, "UserId"));
            Assert.Equal(ExpectedXAuth(request, "pw"), Header(request, "XAuth"));
            Assert.StartsWith("RenteRio.InventoryMobile.MobileEdition.Android/1.0", request.UserAgent);

            // GetFirme hits the 404 branch; the response keeps the HTTP status and reason and has
            // no data.
            var failed = await Main(server, Session()).GetFirme();
            Assert.False(failed.IsSuccessStatusCode);
            Assert.Equal(HttpStatusCode.NotFound, failed.StatusCode);
            Assert.Equal("Not Found", failed.StatusMessage);
            Assert.Null(failed.Data);
        }

        [Fact]
        public async Task Listing_connections_sends_the_device_and_no_user()
        {
            using var server = new LoopbackServer((r, b) => (200, new { Success = true }));

            // The session has a connection and user 7, but listing connections must leave both
            // headers out.
            await Main(server, Session()).GetConnections();

            var request = server.Calls[0].Request;
            Assert.Equal("dev-1", Header(request, "DeviceId"));
            Assert.True(string.IsNullOrEmpty(Header(request, "DatabaseConnectionId")));
            Assert.True(string.IsNullOrEmpty(Header(request, "UserId")));
            // With no UserId header, XAuth is computed without a password, so null is passed.
            Assert.Equal(ExpectedXAuth(request, null), Header(request, "XAuth"));
        }

        [Fact]
        public async Task Business_and_http_errors_each_reach_the_caller_as_such()
        {
            var fail = true;
            // The lambda captures fail, so switching it between the two calls changes the answer
            // to the second call.
            using var server = new LoopbackServer((r, b) => fail
                ? (500, new { Success = false })
                : (200, new { Success = false, ErrorCode = 42, ErrorMessage = "no profiles" }));
            var barcodes = new HttpBarcodeService(null, Session(), "127.0.0.1", server.Port, TimeSpan.FromSeconds(10), "Android", "1.0");
            var decoder = new BarcodeDecoderService(new RenteRio.Diagnostics.Abstraction.Mocks.DiagnosticsServiceMock(), barcodes, new BarcodeDecoderEngine());

            var http = await decoder.RefreshDataAsync();
            fail = false;
            var business = await decoder.RefreshDataAsync();

            Assert.False(http.Success);
            // An HTTP 500 shows up as ErrorCode 500.
            Assert.Equal(500, http.ErrorCode);
            Assert.False(business.Success);
            // With status 200 and Success false, the code and message come from the body (42, "no
            // profiles").
            Assert.Equal(42, business.ErrorCode);
            Assert.Contains("no profiles", business.ErrorMessage);
        }

        [Fact]
        public async Task A_queued_scan_stays_until_the_server_accepts_it_and_error_minus_10_registers_the_device()
        {
            // Preferences are written to a new temporary folder, and Forms is initialised with a
            // plain activity only if no earlier test has initialised it.
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES_DIR", Directory.CreateTempSubdirectory().FullName);
            if (!Xamarin.Forms.Forms.IsInitialized)
                Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
            var registered = false;
            InventoryLinesSyncSequenceEntity queuedAtRegistration = null;
            var scan = new InventoryLinesSyncSequenceEntity { ConnectionIdentifier = Guid.NewGuid().ToString(), FKFirmaWM = 1, FKInventory = 9, BarCode = "5941234567890", Note = "", ArticleName = "Ceai", AccountingTypeName = "", ArticleAdministrationName = "", ScanDateTime = DateTime.Now, Quantity = 2, Valid = true };
            using var server = new LoopbackServer((r, b) =>
            {
                // Records whether the scan was still in the local queue at the moment the device
                // registered.
                if (r.Url.AbsolutePath.EndsWith("/RegisterDevice"))
                {
                    queuedAtRegistration = InventoryLinesSyncSequenceEntity.GetInventoryLineEntity(scan.RecordGuid);
                    registered = true;
                }
                // Uploads are refused with error -10 until RegisterDevice has been called.
                if (r.Url.AbsolutePath.EndsWith("/SaveInventoryLine") && !registered)
                    return (200, new { Success = false, ErrorCode = -10, ErrorMessage = "Dispozitiv neînregistrat" });
                return (200, new { Success = true });
            });
            var preferences = new PreferencesService { HostAddress = "127.0.0.1", HostPort = server.Port };
            MobileRestApi.Instance.SetServices(preferences, new SessionContext { DeviceId = "dev-1" });
            // The local database must open before a record can be queued; the connection uses the
            // scan's ConnectionIdentifier.
            Assert.True(DataSource.Instance.InizializeLocalDB(null).IsSuccessStatusCode);
            DataSource.Instance.SetDatabaseConnection(new Connection { ConnectionIdentifier = scan.ConnectionIdentifier });

            DataSource.Instance.AddRecordToSync(scan);
            DataSource.Instance.StartDataSync();
            // Polls every 100 ms, up to 100 times (10 s), until the queued record is gone.
            for (var i = 0; i < 100 && InventoryLinesSyncSequenceEntity.GetInventoryLineEntity(scan.RecordGuid) != null; i++)
                await Task.Delay(100);
            DataSource.Instance.StopDataSync();

            Assert.Null(InventoryLinesSyncSequenceEntity.GetInventoryLineEntity(scan.RecordGuid));
            // A non-null snapshot shows the rejected first upload did not remove the record from
            // the queue.
            Assert.NotNull(queuedAtRegistration);
            List<string> sent;
            lock (server.Calls) sent = server.Calls.ConvertAll(c => c.Request.Url.AbsolutePath.Substring(c.Request.Url.AbsolutePath.LastIndexOf('/') + 1));
            // Calls ending in Test are dropped, leaving exactly: rejected save, registration,
            // accepted save.
            Assert.Equal(new[] { "SaveInventoryLine", "RegisterDevice", "SaveInventoryLine" }, sent.FindAll(x => x != "Test"));
            // The line is sent under "p" in the last upload's body.
            var line = server.Calls.FindLast(c => c.Request.Url.AbsolutePath.EndsWith("/SaveInventoryLine")).Body["p"];
            Assert.Equal("5941234567890", (string)line["BarCode"]);
        }
    }
}
