// Stand-in for the back-end web service (RenteRio.WinMentor.WebService) that the clients in
// RenteRio.InventoryMobile.Core (Services/Http, RestAPI) and RenteRio.Mobitools.ApiClient call.
// An ASP.NET Core app bound to 127.0.0.1 that answers POST /RenteRio.WinMentor.WebService/{Service}/{Op}
// with JSON computed from in-memory data seeded from data.json and from the request. The request headers are
// verified with the project's own RenteRio.Network.AuthenticationManager / BaseAuthVerification.
// Business errors answer HTTP 200 with Success=false, ErrorCode and ErrorMessage.
// Start: dotnet run --project stubs/ApiServer -- [port, default 28818] [data file, default data.json beside the binary]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RenteRio.Network;
using AuthenticationManager = RenteRio.Network.AuthenticationManager;

namespace ApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var app = Build(args.Length > 0 ? int.Parse(args[0]) : 28818, args.Length > 1 ? args[1] : null);
            app.Start();
            Console.WriteLine($"ApiServer listening on {Address(app)}");
            app.WaitForShutdown();
        }

        /// <summary>Builds the server on 127.0.0.1:port (0 picks a free port; read it with Address after start).</summary>
        public static WebApplication Build(int port, string dataFile = null)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var server = new Server(JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"))));
            builder.Services.AddSingleton(server);
            var app = builder.Build();
            app.MapPost("/RenteRio.WinMentor.WebService/{service}/{op}", async (HttpContext ctx, string service, string op) =>
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.Body)) body = await reader.ReadToEndAsync();
                var headers = new WebHeaderCollection();
                foreach (var key in Server.HeaderKeys)
                    if (ctx.Request.Headers.TryGetValue(key, out var v)) headers.Add(key, v.ToString());
                var answer = server.Handle($"{service}/{op}", headers, body);
                if (answer == null) { ctx.Response.StatusCode = 404; return; }
                ctx.Response.ContentType = "application/json; charset=utf-8";
                await ctx.Response.WriteAsync(answer.ToString(Formatting.None));
            });
            return app;
        }

        public static string Address(WebApplication app) =>
            app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
    }

    /// <summary>A business error: answered as HTTP 200 with Success=false.</summary>
    public class Fail : Exception
    {
        public int Code;
        public Fail(int code, string message) : base(message) { Code = code; }
    }

    /// <summary>The server side of the request signature, through the project's BaseAuthVerification.</summary>
    public class RequestAuth : BaseAuthVerification
    {
        public RequestAuth(AuthenticationManager manager) : base(manager) { }
        public bool Read(WebHeaderCollection headers)
        {
            try { return ReadData(headers); }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException) { return false; }
        }
        public bool Check(VerificationType type, string passwordDigest) => Verify(type, passwordDigest);
    }

    public class Rq
    {
        public JObject B;      // request body (empty object when none)
        public RequestAuth A;  // verified headers
        public JObject U;      // the signed-in user, when the headers carry one
    }

    public partial class Server
    {
        public static readonly string[] HeaderKeys = { "DatabaseConnectionId", "DeviceId", "UserId", "Timestamp", "RequestIdentifier", "XAuth" };
        // Operations that run before the device is registered (the start-up dialog calls them first).
        static readonly HashSet<string> Open = new HashSet<string> { "WMMain/Test", "WMMain/GetDatabaseConnections", "WMMain/MobileCheckVersion", "WMMain/RegisterDevice" };
        const StringComparison OIC = StringComparison.OrdinalIgnoreCase;

        readonly JObject D;
        /// <summary>The data as the requests so far left it (for tests to read).</summary>
        public JObject Data => D;
        readonly AuthenticationManager Auth;
        readonly Dictionary<string, string> Devices = new Dictionary<string, string>();
        readonly Dictionary<string, Func<Rq, JObject>> Ops = new Dictionary<string, Func<Rq, JObject>>();
        readonly object Gate = new object();

        public Server(JObject data)
        {
            D = data;
            Auth = new AuthenticationManager((int)data["MaxDevices"]);
            Register();
        }

        void On(string path, Func<Rq, JObject> f) => Ops[path] = f;

        public JObject Handle(string path, WebHeaderCollection headers, string body)
        {
            if (!Ops.TryGetValue(path, out var op)) return null;
            lock (Gate)
            {
                try
                {
                    // A header the client sends without a value may not reach here; it counts as empty, as in the signature.
                    foreach (var k in new[] { "DatabaseConnectionId", "UserId" })
                        if (headers[k] == null) headers.Add(k, "");
                    var a = new RequestAuth(Auth);
                    if (!a.Read(headers) || string.IsNullOrEmpty(a.DeviceId)) throw new Fail(-1, "Missing or malformed authentication headers");
                    bool open = Open.Contains(path);
                    if (!open && !Auth.RegisteredDevices.ContainsKey(a.DeviceId)) throw new Fail(-10, "Device not registered");
                    if (!open && !T("Connections").Any(c => (string)c["ConnectionIdentifier"] == a.DatabaseConnectionId)) throw new Fail(-3, "Unknown database connection");
                    JObject user = null;
                    string digest = "";
                    if (a.UserId != null)
                    {
                        user = T("Users").FirstOrDefault(u => (int)u["ID"] == a.UserId) ?? throw new Fail(-2, "Unknown user");
                        digest = RenteRio.Encryption.Sha256.GetHash($"{a.UserId}#!{(string)user["Password"]}!#{a.UserId}");
                    }
                    if (!a.Check(open ? BaseAuthVerification.VerificationType.Registration : BaseAuthVerification.VerificationType.Full, digest))
                        throw new Fail(-11, "Authentication failed: wrong password, or a stale or repeated request");
                    var b = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body) as JObject;
                    return op(new Rq { B = b ?? new JObject(), A = a, U = user });
                }
                catch (Fail f) { return Err(f.Code, f.Message); }
                catch (JsonException e) { return Err(-4, "Malformed request: " + e.Message); }
            }
        }

        // ---- answers ----
        static JObject Err(int code, string msg) => new JObject { ["Success"] = false, ["ErrorCode"] = code, ["ErrorMessage"] = msg };

        static JObject Ok(params object[] kv)
        {
            var r = new JObject { ["Success"] = true, ["ErrorCode"] = 0, ["ErrorMessage"] = "" };
            for (int i = 0; i < kv.Length; i += 2)
                r[(string)kv[i]] = kv[i + 1] as JToken ?? (kv[i + 1] == null ? JValue.CreateNull() : new JValue(kv[i + 1]));
            return r;
        }

        // ---- reading requests (keys case-insensitive, dotted paths) ----
        static JToken P(JToken o, string path)
        {
            foreach (var k in path.Split('.'))
            {
                var t = (o as JObject)?.GetValue(k, OIC);
                o = t == null || t.Type == JTokenType.Null ? null : t;
            }
            return o;
        }
        static int? I(JToken o, string k) { var t = P(o, k); return t == null || (t.Type == JTokenType.String && (string)t == "") ? null : (int?)Convert.ToInt32((double)t); }
        static decimal N(JToken o, string k) => P(o, k) is JToken t ? (decimal)t : 0m;
        static string S(JToken o, string k) => P(o, k) is JToken t ? (string)t : null;
        static bool? B(JToken o, string k) => P(o, k) is JToken t ? (bool?)(bool)t : null;
        static DateTime? Dt(JToken o, string k)
        {
            var t = P(o, k);
            if (t == null) return null;
            if (t.Type == JTokenType.Date) return (DateTime)t;
            return DateTime.TryParse((string)t, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d) ? d : null;
        }
        static List<int> Ints(JToken o, string k) => P(o, k) is JArray a && a.Count > 0 ? a.Select(x => (int)x).ToList() : null;

        // ---- filters ----
        static bool Has(string hay, string needle) => string.IsNullOrEmpty(needle) || (hay ?? "").IndexOf(needle, OIC) >= 0;
        static bool Txt(JObject o, string q, params string[] keys) => string.IsNullOrWhiteSpace(q) || keys.Any(k => Has(o[k]?.ToString(), q));
        static bool Eq(JObject o, string k, int? v) => v == null || v <= 0 || (int?)o[k] == v;
        static bool EqS(JObject o, string k, string v) => string.IsNullOrEmpty(v) || string.Equals((string)o[k], v, OIC);
        static bool In(JObject o, string k, DateTime? from, DateTime? to)
        {
            var d = Dt(o, k);
            if (from == DateTime.MinValue) from = null;
            if (to == DateTime.MinValue) to = null;
            return (from == null || d >= from.Value.Date) && (to == null || d < to.Value.Date.AddDays(1));
        }

        // ---- data ----
        JArray Arr(string name) => (JArray)D[name];
        IEnumerable<JObject> T(string name) => Arr(name).Cast<JObject>().ToList();
        IEnumerable<JObject> Of(string name, int firm) => T(name).Where(x => (int?)x["CodFirma"] == firm);
        static JArray Ja(IEnumerable<JToken> xs) => new JArray(xs.ToArray());
        static JObject Cut(JObject o, params string[] drop) { var c = (JObject)o.DeepClone(); foreach (var k in drop) c.Remove(k); return c; }
        static JObject Pick(JObject o, params string[] keys) => new JObject(keys.Select(k => new JProperty(k, o[k]?.DeepClone())));
        int NextId(string coll, string key) => T(coll).Select(x => (int?)x[key] ?? 0).DefaultIfEmpty(0).Max() + 1;
        int Next(string series) { var s = (JObject)D["Serii"]; var v = ((int?)s[series] ?? 0) + 1; s[series] = v; return v; }

        int F(int? firm) => firm is int f && T("Firme").Any(x => (int)x["Cod"] == f) ? f : throw new Fail(1, $"Unknown company {firm}");
        int Fc(Rq r) => F(I(r.B, "codFirma"));
        JObject One(string coll, int firm, string key, int? v, string what) => Of(coll, firm).FirstOrDefault(x => (int?)x[key] == v) ?? throw new Fail(1, $"{what} {v} not found");
        JObject GestS(int f, string simbol) => Of("Gestiuni", f).FirstOrDefault(g => EqS(g, "Simbol", simbol ?? ""));
        JObject GestC(int f, int? cod) => Of("Gestiuni", f).FirstOrDefault(g => (int)g["Cod"] == cod);
        JObject Partner(int f, int? cod) => Of("Parteneri", f).FirstOrDefault(p => (int)p["Cod"] == cod);
        JObject Config(JObject user, int f) => (user?["FirmaConfig"] as JArray)?.Cast<JObject>().FirstOrDefault(c => (int)c["CodFirma"] == f);
        int DeviceNo(Rq r) => Devices.Keys.ToList().IndexOf(r.A.DeviceId) + 1;

        // ---- articles ----
        static List<string> Codes(JObject a, string kind) =>
            new[] { (string)a["Cod" + kind] }.Concat(a["Coduri" + kind + "e"].Select(x => (string)x)).Where(x => !string.IsNullOrEmpty(x)).ToList();
        static IEnumerable<string> Bars(JObject a) => a["CoduriBare"].Select(x => (string)x["Cod"]);
        JObject ArtCod(int f, int? cod) => Of("Articole", f).FirstOrDefault(a => (int)a["Cod"] == cod);
        /// <summary>An article by any of its identifiers: code, internal or external code, barcode.</summary>
        JObject Art(int f, string id) => string.IsNullOrEmpty(id) ? null : Of("Articole", f).FirstOrDefault(a =>
            a["Cod"].ToString() == id || Codes(a, "Intern").Contains(id, StringComparer.OrdinalIgnoreCase) || Codes(a, "Extern").Contains(id) || Bars(a).Contains(id));
        IEnumerable<JObject> Arts(int f, int? cod, string intern, string extern_, string text) => Of("Articole", f).Where(a => Eq(a, "Cod", cod)
            && (string.IsNullOrEmpty(intern) || Codes(a, "Intern").Contains(intern, StringComparer.OrdinalIgnoreCase))
            && (string.IsNullOrEmpty(extern_) || Codes(a, "Extern").Concat(Bars(a)).Contains(extern_))
            && Txt(a, text, "Denumire", "CodIntern", "CodExtern"));
        static decimal Price(JObject a, JObject client) => Math.Round((decimal)a["Pret"] * (1 - ((decimal?)client?["Discount"] ?? 0) / 100), 2);
        static decimal StockSum(JObject a) => ((JObject)a["Stoc"]).Properties().Sum(p => (decimal)p.Value);
        static void Stock(JObject a, JObject gest, decimal delta)
        {
            if (gest == null || (bool)a["Serviciu"]) return;
            var s = (JObject)a["Stoc"];
            var k = gest["Cod"].ToString();
            s[k] = ((decimal?)s[k] ?? 0) + delta;
        }
        decimal Ordered(JObject a) => Of("Comenzi", (int)a["CodFirma"]).Where(c => !(bool)c["Inchisa"]).SelectMany(c => c["Linii"])
            .Where(l => (int)l["IdArticle"] == (int)a["Cod"]).Sum(l => Qty(l) - (decimal)l["QuantityInvoiced"]);
        /// <summary>What an order line is to deliver: the accepted quantity once set, else the ordered one.</summary>
        static decimal Qty(JToken l) => (decimal)l["QuantityAccepted"] > 0 ? (decimal)l["QuantityAccepted"] : (decimal)l["QuantityOrdered"];
    }
}
