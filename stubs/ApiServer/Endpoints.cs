// Stand-in for the back-end web service (RenteRio.WinMentor.WebService): the operations the clients in
// RenteRio.InventoryMobile.Core and RenteRio.Mobitools.ApiClient call, each answered from the in-memory data
// and the request. Field names are the ones the clients' models read.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class Server
    {
        void Register()
        {
            // ---------------- WMMain ----------------
            On("WMMain/Test", r => Ok());
            On("WMMain/GetDatabaseConnections", r => Ok("Connections", D["Connections"]));
            On("WMMain/RegisterDevice", r =>
            {
                if (!Auth.RegisterDevice(r.A.DeviceId)) throw new Fail(-12, $"No free licence: at most {D["MaxDevices"]} devices may be registered");
                var desc = S(r.B, "description");
                if (!Devices.ContainsKey(r.A.DeviceId) || !string.IsNullOrEmpty(desc)) Devices[r.A.DeviceId] = desc;
                return Ok();
            });
            On("WMMain/MobileCheckVersion", r =>
            {
                var v = T("MobileVersions").FirstOrDefault(x => (int)x["TerminaOS"] == (I(r.B, "terminaOS") ?? 0));
                return Ok("UpdatePath", v != null && Ver((string)v["Version"]) > Ver(S(r.B, "currentMobileVersion")) ? (string)v["UpdatePath"] : "");
            });
            On("WMMain/GetUsers", r => Ok("Users", Ja(T("Users").Where(u => B(r.B, "showDeletedItems") == true || !(bool)u["Deleted"]).Select(u =>
            {
                var o = Cut(u, "Password", "FirmaConfig");
                o["HasPassword"] = !string.IsNullOrEmpty((string)u["Password"]);
                o["UserGroupName"] = T("UserGroups").FirstOrDefault(g => (int)g["ID"] == (int)u["FKeyUserGroup"])?["Name"];
                return o;
            }))));
            // The password was checked with the signature; an unsigned or deleted user cannot log in.
            On("WMMain/Login", r => r.U == null ? throw new Fail(-2, "No user in the request") : (bool)r.U["Deleted"] ? throw new Fail(2, "The user is deleted") : Ok());
            On("WMMain/GetUserGroup", r =>
            {
                var g = T("UserGroups").FirstOrDefault(x => (int)x["ID"] == I(r.B, "id")) ?? throw new Fail(1, "Unknown user group");
                var o = Cut(g, "Granted");
                o["Permissions"] = Ja(g["Granted"].Select(p => new JObject { ["IdPermission"] = p, ["HasPermission"] = true }));
                return Ok("UserGroupPermissions", o);
            });
            On("WMMain/GetListaFirme", r => Ok("Firme", D["Firme"]));
            On("WMMain/GetSubunitati", r => Ok("Subunitati", Ja(Of("Subunitati", Fc(r)))));
            On("WMMain/GetLuni", r =>
            {
                var l = Of("Luni", Fc(r)).OrderBy(x => (int)x["AsNumber"]).ToList();
                return Ok("Luni", Ja(l), "LunaCurenta", l.FirstOrDefault(x => (bool)x["IsCurrentMonth"]) ?? l.LastOrDefault(), "LunaInitiala", l.FirstOrDefault());
            });
            On("WMMain/GetSetting", r => Ok("SystemSetting", T("Settings").FirstOrDefault(x => EqS(x, "SettingName", S(r.B, "settingName") ?? "\0"))));
            On("WMMain/GetSettingFirma", r =>
            {
                int s = I(r.B, "setting") ?? 0;
                int? sub = I(r.B, "codSubunitate"), g = I(r.B, "codGestiune");
                // The most specific entry wins: warehouse over branch over company.
                var m = Of("SettingsFirma", Fc(r)).Where(x => (int)x["Setting"] == s
                        && ((int?)x["CodSubunitate"] == null || (int?)x["CodSubunitate"] == sub) && ((int?)x["CodGestiune"] == null || (int?)x["CodGestiune"] == g))
                    .OrderByDescending(x => ((int?)x["CodGestiune"] != null ? 2 : 0) + ((int?)x["CodSubunitate"] != null ? 1 : 0)).FirstOrDefault();
                return Ok("SystemSettingFirma", m);
            });
            On("WMMain/CallClient", r =>
            {
                var id = I(r.B, "id") ?? 0;
                if (id <= 0) throw new Fail(1, "Invalid pager number");
                Arr("PagerCalls").Add(new JObject { ["Pager"] = id, ["CalledAt"] = DateTime.Now, ["UserId"] = r.A.UserId, ["DeviceId"] = r.A.DeviceId });
                return Ok();
            });
            On("WMMain/GetUserConfiguration", r =>
                Ok("Config", Config(T("Users").FirstOrDefault(x => (int)x["ID"] == I(r.B, "id")) ?? throw new Fail(1, "Unknown user"), F(I(r.B, "fkFirma")))));

            // ---------------- WMNomenclatoare ----------------
            On("WMNomenclatoare/GetListaGestiuni", r => Ok("Gestiuni", Ja(Of("Gestiuni", Fc(r)))));
            foreach (var kind in new[] { "Extern", "Intern" })
            {
                string one = "Cod" + kind, many = "Coduri" + kind + "e";
                On($"WMNomenclatoare/Coduri{kind}eArticol", r =>
                {
                    var f = Fc(r);
                    var a = ArtCod(f, I(r.B, "cod")) ?? Of("Articole", f).FirstOrDefault(x => Codes(x, kind).Contains(S(r.B, one))) ?? throw new Fail(1, "Article not found");
                    return Ok("CoduriArticol", new JObject { ["Cod"] = a["Cod"], ["Denumire"] = a["Denumire"], ["CodImplicit"] = a[one], ["CoduriAlternative"] = a[many] });
                });
                On($"WMNomenclatoare/SaveCod{kind}Articol", r =>
                {
                    var f = Fc(r);
                    var a = ArtCod(f, I(r.B, "cod")) ?? throw new Fail(1, "Article not found");
                    string nw = S(r.B, "newCod" + kind), old = S(r.B, "oldCod" + kind);
                    if (string.IsNullOrWhiteSpace(nw)) throw new Fail(1, "The new code is empty");
                    if (Of("Articole", f).Any(x => (int)x["Cod"] != (int)a["Cod"] && Codes(x, kind).Contains(nw))) throw new Fail(2, $"Code {nw} belongs to another article");
                    var alt = (JArray)a[many];
                    // The new code takes the old one's place; an alternative code the article holds changes places with it, so the
                    // implicit code it replaces stays as an alternative and no code stands twice.
                    if (!string.IsNullOrEmpty(old) && (string)a[one] == old) { a[one] = nw; alt.FirstOrDefault(x => (string)x == nw)?.Replace(old); }
                    else
                    {
                        alt.FirstOrDefault(x => (string)x == old)?.Remove();
                        if (string.IsNullOrEmpty((string)a[one])) a[one] = nw;
                        else if (!Codes(a, kind).Contains(nw)) alt.Add(nw);
                    }
                    return Ok();
                });
                On($"WMNomenclatoare/DeleteCod{kind}Articol", r =>
                {
                    var a = ArtCod(Fc(r), I(r.B, "cod")) ?? throw new Fail(1, "Article not found");
                    var c = S(r.B, one);
                    if (!Codes(a, kind).Contains(c)) throw new Fail(1, $"The article has no code {c}");
                    var alt = (JArray)a[many];
                    alt.FirstOrDefault(x => (string)x == c)?.Remove();
                    if ((string)a[one] == c) { var p = alt.FirstOrDefault(); a[one] = (string)p ?? ""; p?.Remove(); }
                    return Ok();
                });
            }
            On("WMNomenclatoare/GetArticlesBaseInfo", r => Ok("Articole", Ja(Arts(Fc(r), I(r.B, "cod"), S(r.B, "codIntern"), S(r.B, "codExtern"), S(r.B, "searchText")).Select(a =>
            {
                var o = Pick(a, "Cod", "Denumire", "CodIntern", "CodExtern", "CodGestiuneImplicita", "CodContImplicit", "TipArticol");
                o["TipArticolServiciu"] = a["Serviciu"];
                return o;
            }))));
            On("WMNomenclatoare/InfoArticole", r =>
            {
                var p = P(r.B, "p");
                var f = F(I(p, "CodFirma"));
                var client = Partner(f, I(p, "CodClient"));
                int? g = I(p, "CodGestiune");
                return Ok("InfoArticole", Ja(Arts(f, I(p, "CodArticol"), S(p, "CodIntern"), S(p, "CodExtern"), S(p, "Denumire")).Select(a =>
                {
                    var art = Pick(a, "Cod", "Denumire", "CodIntern", "CodExtern", "CodUM", "UM", "CodClasa", "TipArticol", "CodGestiuneImplicita", "CodContImplicit", "TVA");
                    art["TipArticolServiciu"] = a["Serviciu"];
                    art["DenumireTVA"] = $"TVA {a["TVA"]}%";
                    var price = new JObject { ["ID"] = a["Cod"], ["FKArticol"] = a["Cod"], ["PretVanzare"] = Price(a, client), ["CodMoneda"] = 1, ["Implicit"] = true, ["DenumireCategoriePret"] = "Pret vanzare", ["SimbolCategoriePret"] = "PV" };
                    art["Preturi"] = new JArray(price);
                    art["PretImplicitCuTVA"] = price.DeepClone();
                    var stoc = g > 0 ? (decimal?)a["Stoc"][g.ToString()] ?? 0 : StockSum(a);
                    return new JObject
                    {
                        ["CodArticol"] = a["Cod"], ["Articol"] = art, ["Locatii"] = new JArray(),
                        ["Stoc"] = new JObject { ["ID"] = a["Cod"], ["Art"] = a["Cod"], ["Stocreal"] = stoc, ["Rezervat"] = a["Rezervat"], ["Comandat"] = Ordered(a), ["Neoperat"] = 0, ["Emulare"] = 0 },
                    };
                })));
            });
            On("WMNomenclatoare/ArticoleDetaliate", r =>
            {
                var p = P(r.B, "p");
                var f = F(I(p, "CodFirma"));
                int? g = I(p, "CodGestiune");
                // The reservation is the article's, not a warehouse's: it stands once, on the article's first row, so the
                // rows add up to it (as InfoArticole shows it).
                var rows = from a in Arts(f, I(p, "CodArticol"), S(p, "CodIntern"), S(p, "CodExtern"), S(p, "Denumire"))
                           let stocks = ((JObject)a["Stoc"]).Properties().Where(s => g == null || g <= 0 || s.Name == g.ToString()).ToList()
                           from s in stocks
                           let gest = GestC(f, int.Parse(s.Name))
                           let cls = Of("ClaseArticole", f).FirstOrDefault(c => (int)c["Cod"] == (int)a["CodClasa"])
                           let stat = Of("ClaseStatistice", f).FirstOrDefault(c => (int)c["Cod"] == (int)a["CodClasaStatistica"])
                           select new JObject
                           {
                               ["ID"] = a["Cod"], ["Cod"] = a["Cod"], ["Denumire"] = a["Denumire"], ["CodIntern"] = a["CodIntern"], ["CodExtern"] = a["CodExtern"],
                               ["CodUM"] = a["CodUM"], ["UM"] = a["UM"], ["TVA"] = a["TVA"], ["Serviciu"] = a["Serviciu"], ["TipContabil"] = a["TipContabil"],
                               ["PretVanzare"] = a["Pret"], ["PretTVA"] = Math.Round((decimal)a["Pret"] * (100 + (decimal)a["TVA"]) / 100, 2),
                               ["Stoc"] = s.Value, ["StocRezervat"] = s == stocks[0] ? a["Rezervat"] : 0, ["SimbolGestiune"] = gest?["Simbol"], ["Gestiune"] = gest?["Denumire"],
                               ["SimbolClasa"] = cls?["Simbol"], ["DenumireClasa"] = cls?["Denumire"], ["SimbolClasaStat"] = stat?["Simbol"], ["DenumireClasaStatistica"] = stat?["Denumire"],
                               ["CodBare"] = Bars(a).FirstOrDefault(),
                           };
                return Ok("Articole", Ja(rows));
            });
            On("WMNomenclatoare/SearchParteneri", r => Ok("Parteneri", Ja(Of("Parteneri", Fc(r))
                .Where(p => EqS(p, "CodIntern", S(r.B, "codIntern")) && EqS(p, "CodExtern", S(r.B, "codExtern")) && Txt(p, S(r.B, "searchText"), "Denumire", "CodFiscal", "CodIntern", "CodExtern", "DenLocalit"))
                .Select(p => B(r.B, "showAddress") == true ? p : Cut(p, "Addresses")))));
            On("WMNomenclatoare/GetPartener", r => Ok("Partener", One("Parteneri", F(I(r.B, "companyId")), "Cod", I(r.B, "id"), "Partner")));
            On("WMNomenclatoare/AdaugaModificaPartener", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var np = P(q, "Partener") as JObject ?? throw new Fail(1, "No partner in the request");
                if (string.IsNullOrWhiteSpace(S(np, "Denumire"))) throw new Fail(1, "The partner's name is required");
                int cod = I(np, "Cod") ?? 0;
                var p = cod > 0 ? One("Parteneri", f, "Cod", cod, "Partner") : null;
                var cf = S(np, "CodFiscal");
                if (!string.IsNullOrEmpty(cf) && Of("Parteneri", f).Any(x => (int)x["Cod"] != cod && (string)x["CodFiscal"] == cf)) throw new Fail(2, $"A partner with fiscal code {cf} already exists");
                if (p == null) Arr("Parteneri").Add(p = new JObject { ["CodFirma"] = f, ["Cod"] = NextId("Parteneri", "Cod"), ["Blocat"] = false, ["Addresses"] = new JArray() });
                foreach (var pr in np.Properties().Where(x => x.Name != "Cod" && x.Name != "CodFirma")) p[pr.Name] = pr.Value.DeepClone();
                // An address sent in parts gets the Adresa the client shows: street and number.
                foreach (var ad in p["Addresses"].Where(x => string.IsNullOrEmpty(S(x, "Adresa")))) ad["Adresa"] = $"{S(ad, "Strada")} {S(ad, "Nr2")}".Trim();
                if (T("Localitati").FirstOrDefault(l => (int)l["Cod"] == I(p, "FKeyLocalit")) is JObject loc) p["DenLocalit"] = loc["Denumire"];
                return Ok("Partener", p);
            });
            On("WMNomenclatoare/GetListaCaracterizariContabile", r => Ok("CaracterizariContabile", Ja(Of("CaracterizariContabile", Fc(r)))));
            On("WMNomenclatoare/GetClaseArticole", r => Ok("ClaseArticole", Ja(Of("ClaseArticole", Fc(r)))));
            On("WMNomenclatoare/GetClaseStatisticeArticole", r => Ok("ClaseArticole", Ja(Of("ClaseStatistice", Fc(r)))));
            // The class and the statistical class change share one handler; the key present tells them apart.
            On("WMNomenclatoare/ModificaClasaArticol", r =>
            {
                var f = Fc(r);
                var a = ArtCod(f, I(r.B, "codArticol")) ?? throw new Fail(1, "Article not found");
                bool stat = P(r.B, "codClasaStatistica") != null;
                int c = I(r.B, stat ? "codClasaStatistica" : "codClasa") ?? 0;
                if (c != 0 && !Of(stat ? "ClaseStatistice" : "ClaseArticole", f).Any(x => (int)x["Cod"] == c)) throw new Fail(1, $"Unknown class {c}");
                a[stat ? "CodClasaStatistica" : "CodClasa"] = c;
                return Ok();
            });
            Ops["WMNomenclatoare/ModificaClasaStatisticaArticol"] = Ops["WMNomenclatoare/ModificaClasaArticol"];
            On("WMNomenclatoare/ClaseParteneri", r => Ok("Items", Ja(Of("ClaseParteneri", Fc(r)))));
            On("WMNomenclatoare/Persoane", r => Ok("Items", Ja(Of("Persoane", Fc(r))
                .Where(p => (B(r.B, "agent") != true || (bool)p["Agent"]) && (B(r.B, "delegat") != true || (bool)p["Delegat"])))));
            On("WMNomenclatoare/InfoCodBareArticol", r =>
            {
                var bc = S(r.B, "barcode");
                var a = Of("Articole", Fc(r)).FirstOrDefault(x => Bars(x).Contains(bc) || Codes(x, "Extern").Contains(bc));
                var e = a?["CoduriBare"].FirstOrDefault(x => (string)x["Cod"] == bc);
                return Ok("Data", a == null ? null : new JObject
                {
                    ["Tip"] = (int?)e?["Tip"] ?? ((string)a["CodExtern"] == bc ? 0 : 1),
                    ["CodArticol"] = a["Cod"], ["Denumire"] = a["Denumire"], ["CodIntern"] = a["CodIntern"], ["CodExtern"] = a["CodExtern"], ["CodUm"] = a["CodUM"], ["UM"] = a["UM"],
                });
            });
            On("WMNomenclatoare/Localitati", r => Ok("Items", Ja(T("Localitati").Where(l => Has((string)l["Denumire"], S(r.B, "request.SearchText"))))));

            // ---------------- WMDelivery (customer orders) ----------------
            On("WMDelivery/GetOrdersHeaders", r =>
            {
                var fl = P(r.B, "filter");
                var st = Ints(fl, "Statuses");
                var wms = Ints(fl, "StatiuWMS") ?? Ints(fl, "StadiiWMS");
                return Ok("Items", Ja(Of("Comenzi", Fc(r)).Where(c => Eq(c, "CodSubunitate", I(r.B, "codSubunitate")) && Eq(c, "CodGestiune", I(r.B, "codGestiune"))
                    && Eq(c, "Cod", I(fl, "Cod")) && (B(fl, "ByDocumentDate") == false || In(c, "DataDocument", Dt(fl, "DataDocumentFrom"), Dt(fl, "DataDocumentTo")))
                    && (B(fl, "ByDeliveryDate") == false || In(c, "DataLivrare", Dt(fl, "DataLivrareFrom"), Dt(fl, "DataLivrareTo")))
                    && Txt(c, S(fl, "FreeTextFilter") ?? S(fl, "FreeText"), "DenumirePartener", "SerieDocument", "NumarDocument", "Note", "CodFiscal", "CodExternPartener", "CodInternPartener")
                    && ((B(fl, "DoarDispozitiiDeLivrare") ?? B(fl, "DispozitieDeLivrare")) != true || (bool)c["DispozitieDeLivrare"])
                    && (!(B(fl, "Deschise") is bool d) || (bool)c["Inchisa"] != d)
                    && (st == null || st.Contains((int)c["Status"])) && (wms == null || wms.Contains((int)c["StadiuWMS"]))
                    && Eq(c, "CodClasaPartener", I(fl, "CodClasaPartener") ?? I(fl, "CodClasaP")) && Eq(c, "CodAgent", I(fl, "CodAgent") ?? I(fl, "CodPersoana")))
                    .Select(c => Cut(c, "Linii"))));
            });
            On("WMDelivery/GetOrder", r => Ok("Items", Ja(One("Comenzi", Fc(r), "Cod", I(r.B, "cod"), "Order")["Linii"].Select(l =>
            {
                var o = Cut((JObject)l);
                o["QuantityRemained"] = Qty(l) - (decimal)l["QuantityInvoiced"];
                return o;
            }))));
            On("WMDelivery/UpdateLiniiComenzi", r => UpdateLines(r, false));
            On("TalnorioService/UpdateLiniiComenzi", r => UpdateLines(r, true));
            On("TalnorioService/UpdateOrderExtendedFields", r =>
            {
                var q = P(r.B, "request");
                var c = One("Comenzi", Fc(r), "Cod", I(q, "CodComanda"), "Order");
                var x = string.IsNullOrEmpty((string)c["DataExtensions"]) ? new JObject() : JObject.Parse((string)c["DataExtensions"]);
                x["paleti"] = P(q, "Paleti")?.DeepClone();
                x["obs"] = S(q, "Obs");
                c["DataExtensions"] = x.ToString(Formatting.None);
                return Ok();
            });
            On("WMDelivery/UpdateStadiuComanda", r =>
            {
                One("Comenzi", Fc(r), "Cod", I(r.B, "codComanda"), "Order")["StadiuWMS"] = I(r.B, "stadiu") ?? 0;
                return Ok();
            });
            On("WMDelivery/GetOrderOutDocument", r =>
            {
                var f = Fc(r);
                var c = One("Comenzi", f, "Cod", I(r.B, "cod"), "Order");
                var doc = T("DocumenteIesire").FirstOrDefault(d => (int)d["FKFirma"] == f && (int?)d["CodComanda"] == (int)c["Cod"] && (int)d["Status"] == 0);
                if (doc != null) return Ok("Document", doc);
                var rest = c["Linii"].Where(l => Qty(l) > (decimal)l["QuantityInvoiced"]).ToList();
                if (rest.Count == 0) return Ok("Document", null);   // fully invoiced
                var gest = GestC(f, (int)c["CodGestiune"]);
                doc = new JObject
                {
                    ["ID"] = NextId("DocumenteIesire", "ID"), ["FKFirma"] = f, ["FKSubunitate"] = c["CodSubunitate"], ["FKDevice"] = DeviceNo(r), ["DocumentType"] = 0,
                    ["Date"] = DateTime.Now, ["Number"] = Next("OD"), ["FKClient"] = c["CodPartener"], ["ClientName"] = c["DenumirePartener"], ["FiscalCode"] = c["CodFiscal"],
                    ["ClientExternalCode"] = c["CodExternPartener"], ["ClientInternalCode"] = c["CodInternPartener"], ["Notes"] = c["Note"], ["CodComanda"] = c["Cod"], ["Status"] = 0,
                    ["UserID"] = r.U?["UserID"], ["CodMoneda"] = c["CodMoneda"], ["SimbolMoneda"] = c["SimbolMoneda"], ["CursValutar"] = c["CursValutar"],
                    ["CodSediuPartener"] = c["CodSediuPartener"], ["SediuPartener"] = c["SediuPartener"], ["Record_InsertDateTime"] = DateTime.Now, ["Record_FKeyInsertUser"] = r.A.UserId ?? 0,
                    ["Items"] = Ja(rest.Select((l, i) => new JObject
                    {
                        ["Record_Guid"] = Guid.NewGuid(), ["ID"] = i + 1, ["IdArticle"] = l["IdArticle"], ["IdArticleObject"] = l["IdArticleObject"], ["InternalCode"] = l["InternalCode"],
                        ["ExternalCode"] = l["ExternalCode"], ["ArticleName"] = l["ArticleName"], ["QuantityOrdered"] = Qty(l) - (decimal)l["QuantityInvoiced"], ["Quantity"] = 0m,
                        ["MeasureUnit"] = l["UmPrincipala"], ["Price"] = l["Price"], ["RegularPrice"] = l["RegularPrice"], ["DiscountName"] = l["DiscountName"], ["Discount"] = l["Discount"],
                        ["CodLinieComanda"] = l["Cod"], ["SimbolGestiune"] = gest?["Simbol"],
                    })),
                };
                Arr("DocumenteIesire").Add(doc);
                return Ok("Document", doc);
            });
            On("WMDelivery/SaveOutDocumentLine", r =>
            {
                var q = P(r.B, "request");
                var doc = OutDoc(I(q, "IdDocument"));
                var it = P(q, "Item") as JObject ?? throw new Fail(1, "No line in the request");
                var items = (JArray)doc["Items"];
                int id = I(it, "ID") ?? 0;
                int? cl = I(it, "CodLinieComanda");
                var l = items.Cast<JObject>().FirstOrDefault(x => id > 0 ? (int)x["ID"] == id : cl != null ? (int?)x["CodLinieComanda"] == cl : (int)x["IdArticle"] == (I(it, "IdArticle") ?? 0));
                if (l == null)
                {
                    if (ArtCod((int)doc["FKFirma"], I(it, "IdArticle")) == null) throw new Fail(1, "Article not found");
                    items.Add(l = Cut(it));
                    l["ID"] = items.Max(x => (int?)x["ID"] ?? 0) + 1;
                    l["Quantity"] = 0m;
                    l["QuantityOrdered"] = 0m;
                    if (P(l, "Record_Guid") == null) l["Record_Guid"] = Guid.NewGuid();
                }
                var qty = B(q, "QuantityOverwrite") == true ? N(it, "Quantity") : (decimal)l["Quantity"] + N(it, "Quantity");
                if (qty < 0) throw new Fail(4, "The quantity cannot be negative");
                l["Quantity"] = qty;
                if (P(it, "SerialType") is JToken stype) l["SerialType"] = stype.DeepClone();
                if (P(it, "Series") is JArray series)
                {
                    if (B(q, "QuantityOverwrite") == true || !(l["Series"] is JArray)) l["Series"] = new JArray();
                    foreach (var s in series) ((JArray)l["Series"]).Add(s.DeepClone());
                }
                return Ok("Item", l);
            });
            On("WMDelivery/ExportOutDocument", r =>
            {
                var q = P(r.B, "request");
                var doc = OutDoc(I(q, "Id"));
                var lines = doc["Items"].Where(x => (decimal)x["Quantity"] > 0).ToList();
                if (lines.Count == 0) throw new Fail(4, "The document has no quantities");
                int f = (int)doc["FKFirma"], type = I(q, "DocumentType") ?? 1;
                var c = One("Comenzi", f, "Cod", (int?)doc["CodComanda"], "Order");
                var gest = GestC(f, (int)c["CodGestiune"]);
                var fa = Invoice(r, f, (int)doc["FKSubunitate"], type == 3 ? "AVZ" : type == 2 ? "BF" : "FCT", type, Partner(f, (int?)doc["FKClient"]),
                    lines.Select(l => (ArtCod(f, (int)l["IdArticle"]), (decimal)l["Quantity"], (decimal)l["Price"])), B(q, "Operat") ?? true, B(q, "Listat") ?? false,
                    (string)doc["SediuPartener"], (string)doc["Notes"]);
                foreach (var l in lines)
                {
                    Stock(ArtCod(f, (int)l["IdArticle"]), gest, -(decimal)l["Quantity"]);
                    if (c["Linii"].FirstOrDefault(x => (int)x["Cod"] == ((int?)l["CodLinieComanda"] ?? 0)) is JToken ol)
                        ol["QuantityInvoiced"] = (decimal)ol["QuantityInvoiced"] + (decimal)l["Quantity"];
                }
                bool all = c["Linii"].All(x => (decimal)x["QuantityInvoiced"] >= Qty(x));
                c["Status"] = all ? 4 : 3;
                c["Inchisa"] = all;
                doc["Status"] = 1;
                doc["DocumentType"] = type;
                doc["CodIesire"] = fa["Cod"];
                doc["NumarIesire"] = fa["Numar"];
                doc["SerieIesire"] = fa["Serie"];
                return Ok();
            });
            On("WMDelivery/ShippingLabel", r =>
            {
                var f = Fc(r);
                var bc = S(r.B, "request.ArticleBarCode");
                var a = Art(f, bc) ?? throw new Fail(1, $"No article with barcode {bc}");
                decimal per = Math.Max(1, (decimal?)a["BucPerBax"] ?? 1);
                int Boxes(JToken l) => (int)Math.Ceiling(Qty(l) / Math.Max(1, (decimal?)ArtCod(f, (int)l["IdArticle"])?["BucPerBax"] ?? 1));
                int Done(JObject c, JToken l) => T("Etichete").Count(e => (int?)e["CodComanda"] == (int)c["Cod"] && (int?)e["CodLinie"] == (int)l["Cod"]);
                var hit = Of("Comenzi", f).Where(c => !(bool)c["Inchisa"] && Eq(c, "CodSubunitate", I(r.B, "codSubunitate"))).OrderBy(c => (DateTime)c["DataDocument"])
                    .SelectMany(c => c["Linii"].Select(l => (c, l))).FirstOrDefault(x => (int)x.l["IdArticle"] == (int)a["Cod"] && Done(x.c, x.l) < Boxes(x.l));
                if (hit.c == null) throw new Fail(2, $"No open order line of {a["Denumire"]} waits for a label");
                int n = Done(hit.c, hit.l) + 1;
                decimal left = Qty(hit.l) - (n - 1) * per;
                if (left < per && B(r.B, "request.Partial") != true) throw new Fail(3, $"The last box holds {left} of {per}: print it as a partial box");
                var data = new JObject
                {
                    ["DeliveryOrderId"] = hit.c["Cod"], ["DeliveryOrderLineId"] = hit.l["Cod"], ["DeliveryOrderDate"] = hit.c["DataDocument"], ["DeliveryOrderNumber"] = hit.c["NumarDocument"],
                    ["CustomerName"] = hit.c["DenumirePartener"], ["CustomerRouteSymbol"] = "", ["CustomerRouteName"] = "", ["ArticleId"] = a["Cod"], ["ArticleName"] = a["Denumire"],
                    ["ArticleExternalCode"] = a["CodExtern"], ["ArticleInternalCode"] = a["CodIntern"], ["OrderedQuantity"] = hit.l["QuantityOrdered"], ["AcceptedQuantity"] = hit.l["QuantityAccepted"],
                    ["BoxQuantity"] = Math.Min(per, left), ["BoxNumber"] = n, ["BoxesPerArticle"] = Boxes(hit.l), ["TotalBoxesInOrder"] = hit.c["Linii"].Sum(Boxes),
                };
                var label = NewLabel(r, f, (int)hit.c["CodSubunitate"], (int)D["ShippingLabelType"], $"{hit.c["DenumirePartener"]} - {a["Denumire"]} {n}/{data["BoxesPerArticle"]}", data.ToString(Formatting.None));
                label["CodComanda"] = hit.c["Cod"];
                label["CodLinie"] = hit.l["Cod"];
                return Ok("Label", label);
            });

            // ---------------- WMIntrari (receptions, handover notes) ----------------
            On("WMIntrari/GetReceptiiNeoperate", r =>
            {
                var p = P(r.B, "p");
                int? sw = I(p, "StadiuWMS");
                return Ok("Documents", Ja(Of("Receptii", F(I(p, "CodFirma"))).Where(d => EqS(d, "SimbolGestiune", S(p, "SimbolGestiune")) && Eq(d, "CodIntrare", I(p, "CodIntr"))
                    && (sw != null ? (int)d["StadiuWMS"] == sw : (int)d["StadiuWMS"] < 4))));
            });
            On("WMIntrari/UpdateStadiuWMSIntrari", r =>
            {
                var p = P(r.B, "p");
                var f = F(I(p, "CodFirma"));
                foreach (var it in P(p, "items") as JArray ?? new JArray()) One("Receptii", f, "CodIntrare", I(it, "CodIntr"), "Reception")["StadiuWMS"] = I(it, "Stadiu") ?? 0;
                return Ok();
            });
            On("WMIntrari/UpdateReceptiiPartialeIntrare", r =>
            {
                var p = P(r.B, "p");
                var f = F(I(p, "CodFirma"));
                foreach (var it in P(p, "Items") as JArray ?? new JArray())
                {
                    var (doc, line) = Of("Receptii", f).SelectMany(d => d["Receptions"].SelectMany(x => x["Items"]).Select(l => (d, l: (JObject)l)))
                        .FirstOrDefault(x => (int)x.l["CodIntr1"] == I(it, "CodIntr1"));
                    if (line == null) throw new Fail(1, $"Reception line {I(it, "CodIntr1")} not found");
                    // Cant is the count so far of the line (or serial): the reception screen starts from the line's Quantity
                    // and a serial's DocumentQuantity, the name the client's serial contract gives its count.
                    decimal q = N(it, "Cant"), delta = q - (decimal)line["Quantity"];
                    var serie = S(it, "Serie");
                    if (!string.IsNullOrEmpty(serie))
                    {
                        var ss = (JArray)line["Serials"];
                        var s = ss.FirstOrDefault(x => (string)x["Serial"] == serie);
                        if (s == null) ss.Add(s = new JObject { ["Serial"] = serie, ["DocumentQuantity"] = 0m });
                        delta = q - (decimal)s["DocumentQuantity"];
                        s["DocumentQuantity"] = q;
                        s["ExpirationDate"] = Dt(it, "DataExpirare");
                        s["ProductionDate"] = Dt(it, "DataProd");
                        s["LocationId"] = I(it, "CodLocatie");
                    }
                    line["Quantity"] = (decimal)line["Quantity"] + delta;
                    if (Art(f, (string)line["IDArticol"]) is JObject a) Stock(a, GestS(f, S(it, "SimbolGestiune") ?? (string)doc["SimbolGestiune"]), delta);
                }
                return Ok();
            });
            On("WMIntrari/AddNoteDePredare", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var dest = GestS(f, S(q, "GestiuneProd")) ?? throw new Fail(1, $"Unknown warehouse {S(q, "GestiuneProd")}");
                var d = AddDoc("NoteDePredare", "NP", false, f, I(q, "CodSubunitate") ?? 1, Dt(q, "Data") ?? DateTime.Today, dest, S(q, "Observatii"), P(q, "Items") as JArray,
                    (a, qty, it) => { Stock(a, GestS(f, S(it, "SimbolGestiune")) ?? dest, qty); return OrderLine("ComenziProductie", f, I(it, "CodLinieCmd"), qty, B(it, "Suplimentare") == true ? "CodItem" : "CodProdMat"); });
                return Ok("Numar", d["NrDoc"], "Serie", d["SeriaDoc"], "Operat", true, "CodIntr", d["Cod"]);
            });
            On("WMIntrari/NotaDepredare", r => Ok("Item", One("NoteDePredare", F(I(r.B, "request.Cod")), "Cod", I(r.B, "request.CodNP"), "Handover note")));
            On("WMIntrari/NoteDePredareHeaders", r => Headers(r, "NoteDePredare", false));

            // ---------------- WMIesiri (outgoing documents) ----------------
            On("WMIesiri/IesiriHeaders", r =>
            {
                var q = P(r.B, "request");
                return Ok("Headers", Ja(Of("Iesiri", F(I(q, "CodFirma"))).Where(x => In(x, "Data", Dt(q, "From"), Dt(q, "To")) && EqS(x, "Serie", S(q, "Serie"))
                    && Eq(x, "Numar", I(q, "Numar")) && Txt(x, S(q, "FreeText"), "Client", "SediuLivrare", "Serie", "Numar"))));
            });
            // Avize asks for delivery notes only; without it every outgoing document is found, the notes IesiriHeaders lists too.
            On("WMIesiri/InfoFacturiClienti", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "CodFirma"));
                return Ok("InfoFacturi", Ja(Of("Facturi", f).Where(x =>
                {
                    var p = Partner(f, (int)x["FKPartener"]);
                    var cls = Of("ClaseParteneri", f).FirstOrDefault(c => (int)c["Cod"] == (int)p["FKeyClasa"]);
                    return EqS(p, "CodIntern", S(q, "CodInternPartener")) && EqS(p, "CodExtern", S(q, "CodExternPartener")) && EqS(p, "CodFiscal", S(q, "CodFiscalPartener"))
                        && Eq(x, "Numar", I(q, "NumarFactura")) && EqS(x, "Serie", S(q, "SerieFactura")) && EqS(x, "UserName", S(q, "UserName")) && EqS(x, "NrInreg", S(q, "NrInreg"))
                        && (string.IsNullOrEmpty(S(q, "SimbolClasa")) || (string)cls?["Simbol"] == S(q, "SimbolClasa"))
                        && (B(q, "Avize") != true || (bool)x["Aviz"]) && (I(q, "StadiuWMS") == null || (int)x["StadiuWMS"] == I(q, "StadiuWMS"))
                        && In(x, "Data", Dt(q, "IntervalFacturare.DataInceput"), Dt(q, "IntervalFacturare.DataSfarsit") ?? Dt(q, "DataReferinta"));
                }).Select(x =>
                {
                    var p = Partner(f, (int)x["FKPartener"]);
                    var o = Pick(x, "Numar", "Serie", "NrInreg", "Data", "CodSubunitate", "StadiuWMS", "Valoare", "TVA", "Moneda", "Sold", "Operat", "Listat", "UserName", "MarcaAgent", "Agent", "Observatii");
                    o["CodDocument"] = x["Cod"];
                    o["Client"] = p["Denumire"];
                    o["IDClient"] = p["CodIntern"];
                    o["Curs"] = 1;
                    o["UltimaPlata"] = Of("Incasari", f).Where(i => (int?)i["CodFactura"] == (int)x["Cod"]).Select(i => i["DataDoc"]).LastOrDefault();
                    o["TermenePlata"] = new JArray(new JObject { ["Termen"] = x["Termen"], ["Suma"] = (decimal)x["Valoare"] + (decimal)x["TVA"], ["Sold"] = x["Sold"], ["ModPlata"] = "" });
                    o["Items"] = Ja(x["Linii"].Select((l, i) =>
                    {
                        var a = ArtCod(f, (int)l["CodArticol"]);
                        return new JObject
                        {
                            ["IndexLocal"] = i + 1, ["CodLinie"] = i + 1, ["ID"] = a?["CodIntern"], ["CodIntern"] = a?["CodIntern"], ["CodExtern"] = a?["CodExtern"], ["Denumire"] = l["Articol"],
                            ["UM"] = l["UM"], ["Cant"] = l["Cantitate"], ["Pret"] = l["Pret"], ["ProcTVA"] = l["TVA"],
                        };
                    }));
                    return o;
                })));
            });
            On("WMIesiri/HeadersFacturiIesiriClient", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                return Ok("Items", Ja(Of("Facturi", f).Where(x => (int)x["FKPartener"] == (I(q, "IdClient") ?? 0) && (B(q, "Neincasate") != true || (decimal)x["Sold"] != 0))
                    .OrderBy(x => (DateTime)x["Data"]).Select(x => InvoiceHeader(f, x))));
            });
            On("WMIesiri/FacturaIesire", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var x = One("Facturi", f, "Cod", I(q, "Id"), "Invoice");
                var o = InvoiceHeader(f, x);
                o["Linii"] = Ja(x["Linii"].Select((l, i) => new JObject
                {
                    ["CodParinte"] = x["Cod"], ["Index"] = i + 1, ["CodArticol"] = l["CodArticol"], ["Articol"] = l["Articol"], ["CodUM"] = l["CodUM"], ["UM"] = l["UM"],
                    ["Cantitate"] = l["Cantitate"], ["Pret"] = l["Pret"], ["Valoare"] = (decimal)l["Cantitate"] * (decimal)l["Pret"], ["TVA"] = l["TVA"],
                }));
                return Ok("Factura", o);
            });
            On("WMIesiri/ReturIesire", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var idc = S(q, "IdClient");
                var p = Of("Parteneri", f).FirstOrDefault(x => EqS(x, "CodIntern", idc ?? "\0") || EqS(x, "CodExtern", idc ?? "\0") || x["Cod"].ToString() == idc) ?? throw new Fail(1, $"Client {idc} not found");
                var rows = (P(q, "Items") as JArray ?? new JArray()).Select(it => (it, a: Art(f, S(it, "IdArticol")) ?? throw new Fail(1, $"Article {S(it, "IdArticol")} not found"))).ToList();
                if (rows.Count == 0) throw new Fail(1, "The document has no lines");
                foreach (var (it, a) in rows) Stock(a, GestS(f, S(it, "SimbolGestiune")) ?? GestC(f, (int)a["CodGestiuneImplicita"]), N(it, "Quantity"));
                // The request's TipDocument (0 invoice, 1 delivery note, 2 fiscal receipt) as the document types an export books (1, 3, 2).
                int tip = (I(q, "TipDocument") ?? 0) switch { 1 => 3, 2 => 2, _ => 1 };
                var fa = Invoice(r, f, I(q, "CodSubunitate") ?? 1, "RET", tip, p, rows.Select(x => (x.a, -N(x.it, "Quantity"), N(x.it, "Price") * (1 - N(x.it, "Discount") / 100))),
                    B(q, "Operat") ?? false, B(q, "Listat") ?? false, S(q, "SediuPartener"), S(q, "Notes"));
                return Ok("Numar", fa["Numar"], "Serie", fa["Serie"], "Operat", (bool)fa["Operat"] ? "DA" : "NU", "CodIes", fa["Cod"]);
            });
            On("WMIesiri/AddBonDeConsum", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var cons = GestS(f, S(q, "SimbolGestiuneConsum")) ?? throw new Fail(1, $"Unknown warehouse {S(q, "SimbolGestiuneConsum")}");
                var d = AddDoc("BonuriDeConsum", "BC", true, f, I(q, "CodSubunitate") ?? 1, Dt(q, "DataDocument") ?? DateTime.Today, cons, S(q, "Observatii"), P(q, "Items") as JArray,
                    (a, qty, it) => { Stock(a, GestS(f, S(it, "SimbolGestiune")) ?? cons, -qty); bool extra = B(it, "Suplimentare") == true; return OrderLine("ComenziProductie", f, I(it, "CodLinieCmd"), extra ? 0 : qty, extra ? "CodItem" : "CodProdMat"); });
                d["TipConsum"] = I(q, "TipConsum");
                return Ok("Numar", d["Numar"], "Serie", d["Serie"], "Operat", true, "CodIes", d["Cod"]);
            });
            On("WMIesiri/BonDeConsum", r => Ok("Item", One("BonuriDeConsum", F(I(r.B, "request.Cod")), "Cod", I(r.B, "request.CodBC"), "Consumption voucher")));
            On("WMIesiri/BonuriDeConsumHeaders", r => Headers(r, "BonuriDeConsum", true));

            // ---------------- WMInterne (internal and production orders, transfers) ----------------
            foreach (var (origin, name) in new[] { ("S", "Subunitati"), ("G", "Gestiuni") })
            {
                On($"WMInterne/ComenziInterneDeLa{name}Headers", r => Ok("Items", Ja(InternalOrders(r, "ComenziInterne", origin, "Statuses", "Status").Select(c => Cut(c, "Linii")))));
                On($"WMInterne/ComandaInternaDeLa{name}", r =>
                {
                    var c = Of("ComenziInterne", Fc(r)).FirstOrDefault(x => (string)x["Origine"] == origin && (int)x["Cod"] == I(r.B, "cod")) ?? throw new Fail(1, $"Internal order {I(r.B, "cod")} not found");
                    return Ok("Items", Ja(c["Linii"].Select(l => OrderItem(c, l, false))));
                });
                On($"WMInterne/ComenziInterneDeLa{name}ItemsWithHeaders", r =>
                    Ok("Items", Ja(InternalOrders(r, "ComenziInterne", origin, "Statuses", "Status").SelectMany(c => c["Linii"].Select(l => OrderItem(c, l, true))))));
            }
            On("WMInterne/ComenziInterneProductieHeaders", r => Ok("Items", Ja(InternalOrders(r, "ComenziProductie", null, "Stari", "Stare").Select(c => Cut(c, "Linii")))));
            On("WMInterne/ComenziInterneProductieItems", r =>
                Ok("Items", Ja(InternalOrders(r, "ComenziProductie", null, "Stari", "Stare").SelectMany(c => c["Linii"].Select(l => OrderItem(c, l, true))))));
            On("WMInterne/AddTransfer", r =>
            {
                var q = P(r.B, "request");
                var f = F(I(q, "Cod"));
                var dest = GestS(f, S(q, "SimbolGestiuneReceptie")) ?? throw new Fail(1, $"Unknown warehouse {S(q, "SimbolGestiuneReceptie")}");
                // The transfer is listed under its delivery warehouse, as the transfer page reads it back.
                var src0 = GestS(f, S((P(q, "Items") as JArray)?.FirstOrDefault(), "SimbolGestiuneLivrare"));
                var d = AddDoc("Transferuri", "TR", false, f, I(q, "CodSubunitate") ?? 1, Dt(q, "Data") ?? DateTime.Today, src0 ?? dest, S(q, "Observatii"), P(q, "Items") as JArray, (a, qty, it) =>
                {
                    var src = GestS(f, S(it, "SimbolGestiuneLivrare")) ?? GestC(f, (int)a["CodGestiuneImplicita"]);
                    if (src != null && (int)src["Cod"] == (int)dest["Cod"]) throw new Fail(2, "The source and destination warehouses are the same");
                    Stock(a, src, -qty);
                    Stock(a, dest, qty);
                    return OrderLine("ComenziInterne", f, I(it, "CodLinieCmd"), qty);
                });
                d["SimbolGestiuneReceptie"] = dest["Simbol"];
                d["GestiuneReceptie"] = dest["Denumire"];
                return Ok("Numar", d["NrDoc"], "Serie", d["SeriaDoc"], "Operat", true, "CodTransf", d["Cod"]);
            });
            On("WMInterne/Transfer", r => Ok("Item", One("Transferuri", F(I(r.B, "request.Cod")), "Cod", I(r.B, "request.CodTransf"), "Transfer")));
            On("WMInterne/HeadersTransferuri", r => Headers(r, "Transferuri", false));

            // ---------------- WMInventories ----------------
            On("WMInventories/GetInventories", r => Ok("Inventories", Ja(Of("Inventare", Fc(r))
                .Where(i => !(bool)i["Deleted"] && Eq(i, "CodSubunitate", I(r.B, "codSubunitate"))).Select(i => Cut(i, "Lines", "WMLines")))));
            On("WMInventories/GetInventoryMobile", r =>
            {
                var i = One("Inventare", Fc(r), "ID", I(r.B, "id"), "Inventory");
                var o = Pick(i, "ID", "InventoryDate", "Number", "WMLines", "Lines");
                o["ID_Inventories"] = i["ID"];
                o["FKeyArticlesAdministrations"] = i["IdArticlesAdministration"];
                return Ok("Inventory", o);
            });
            // Operation 0 adds the scanned quantity to the line (creating it), 1 updates the note/validity and adds
            // the quantity sent (0 for a note change), 2 deletes the line.
            On("WMInventories/SaveInventoryLine", r =>
            {
                var p = P(r.B, "p");
                var inv = One("Inventare", F(I(p, "FKFirmaWM")), "ID", I(p, "FKeyInventory"), "Inventory");
                if ((bool)inv["Closed"]) throw new Fail(5, "The inventory is closed");
                var lines = (JArray)inv["Lines"];
                string bc = S(p, "BarCode");
                int? art = I(p, "FKeyArticle"), adm = I(p, "FKeyArticlesAdministrations"), acc = I(p, "FKeyAccountingTypes");
                var l = lines.Cast<JObject>().FirstOrDefault(x => (string)x["BarCode"] == bc && (int?)x["FKeyArticle"] == art
                    && (int?)x["FKeyArticlesAdministrations"] == adm && (int?)x["FKeyAccountingTypes"] == acc);
                int op = I(p, "Operation") ?? 0;
                if (l == null && op != 0) throw new Fail(1, $"The inventory has no line {bc}");
                if (op == 2) { l.Remove(); return Ok(); }
                if (l == null)
                    lines.Add(l = new JObject
                    {
                        ["ID_InventoriesLines"] = T("Inventare").SelectMany(x => x["Lines"]).Select(x => (int)x["ID_InventoriesLines"]).DefaultIfEmpty(0).Max() + 1,
                        ["RecordGuid"] = Guid.NewGuid(), ["FKeyArticlesAdministrations"] = adm, ["FKeyAccountingTypes"] = acc, ["FKeyArticle"] = art, ["BarCode"] = bc,
                        ["Quantity"] = 0m, ["ScanHistory"] = new JArray(),
                    });
                foreach (var k in new[] { "ArticleName", "AccountingTypeName", "Valid", "Note" }) l[k] = P(p, k)?.DeepClone();
                l["ArticlesAdministrationName"] = S(p, "ArticleAdministrationName");
                decimal q = N(p, "Quantity");
                l["Quantity"] = (decimal)l["Quantity"] + q;
                if (q != 0)
                    ((JArray)l["ScanHistory"]).Add(new JObject
                    {
                        ["ID"] = l["ScanHistory"].Count() + 1, ["ScanDateTime"] = Dt(p, "ScanDateTime") ?? DateTime.Now, ["UserName"] = r.U?["UserID"], ["FKeyUser"] = r.A.UserId,
                        ["Quantity"] = q, ["RecordGuid"] = Guid.NewGuid(),
                    });
                return Ok();
            });

            // ---------------- Incasari (payments) ----------------
            On("Incasari/IncasareNoua", r =>
            {
                var f = F(I(r.B, "fkFirma"));
                var q = P(r.B, "request");
                // Several invoices (Facturi, settled in turn from TotalIncasat) or the one the older form names.
                var fs = (P(q, "Facturi") as JArray)?.Cast<JToken>().ToList() ?? new List<JToken> { q };
                var facturi = fs.Select(x => Of("Facturi", f).FirstOrDefault(fa => I(x, "CodFactura") is int cf && cf > 0 ? (int)fa["Cod"] == cf
                    : EqS(fa, "Serie", S(x, "SerieFactura") ?? "\0") && (int)fa["Numar"] == (I(x, "NumarFactura") ?? 0)) ?? throw new Fail(1, "Invoice not found")).ToList();
                decimal v = P(q, "Facturi") != null ? N(q, "TotalIncasat") : N(q, "ValoareaIncasata");
                // A collection (a positive amount) settles the positive rests; a payment (a negative amount, the client's
                // Plata of negative rests) pays the negative ones back.
                int sign = Math.Sign(v);
                if (sign == 0) throw new Fail(2, "The amount must not be zero");
                var open = facturi.Where(x => sign * (decimal)x["Sold"] > 0).ToList();
                if (sign * v > sign * open.Sum(x => (decimal)x["Sold"])) throw new Fail(3, $"The amount exceeds the invoices' balance of {open.Sum(x => (decimal)x["Sold"])}");
                var p = Partner(f, (int)facturi[0]["FKPartener"]);
                var marca = (int?)Config(r.U, f)?["Marca"];
                var pers = Of("Persoane", f).FirstOrDefault(x => (int?)x["Marca"] == marca);
                bool banca = I(q, "TipPlata") == 1;
                int nr = Next("CH"), trezor = NextId("Incasari", "CODTrezor1");
                var lines = new JArray();
                decimal left = v;
                foreach (var fa in open)
                {
                    decimal pay = sign * Math.Min(sign * left, sign * (decimal)fa["Sold"]);
                    if (pay == 0) break;
                    left -= pay;
                    fa["Sold"] = (decimal)fa["Sold"] - pay;
                    lines.Add(new JObject { ["TipDocument"] = (bool)fa["Aviz"] ? 2 : 0, ["Serie"] = fa["Serie"], ["Numar"] = fa["Numar"], ["Total"] = pay });
                    Arr("Incasari").Add(new JObject
                    {
                        ["CodFirma"] = f, ["CodSubunitate"] = I(r.B, "fkSubunitate"), ["DataDoc"] = Dt(q, "DataIncasare") ?? DateTime.Now, ["SerieDoc"] = "CH", ["NrDoc"] = nr.ToString(),
                        ["TipDocument"] = banca ? 30 : 29, ["TipTranzactie"] = 1, ["Semnificatie"] = 400, ["CODTrezor1"] = trezor, ["CODTrezor"] = trezor,
                        ["ValDoc"] = v, ["Valoare"] = pay, ["CodPers"] = marca, ["Nume"] = pers?["Nume"], ["Prenume"] = pers?["Prenume"], ["CodPart"] = p["Cod"], ["DenumireClient"] = p["Denumire"],
                        ["CFPrincipal"] = p["CodFiscal"], ["RegCom"] = p["RegCom"], ["CodFactura"] = fa["Cod"], ["SerieFactura"] = fa["Serie"], ["NumarFactura"] = fa["Numar"], ["DataFactura"] = fa["Data"],
                    });
                }
                var doc = new JObject { ["TipDocument"] = banca ? 1 : 0, ["TipOperatiune"] = sign < 0 ? 1 : 0, ["Serie"] = "CH", ["Numar"] = nr.ToString(), ["Moneda"] = open[0]["Moneda"], ["Facturi"] = lines };
                return Ok("Serie", "CH", "Numar", nr, "IncasareDocuments", new JArray(doc));
            });
            On("Incasari/IncasariAgent", r =>
            {
                var f = F(I(r.B, "fkFirma"));
                var marca = (int?)Config(r.U, f)?["Marca"];
                return Ok("Items", Ja(Of("Incasari", f).Where(i => (int?)i["CodPers"] == marca && In(i, "DataDoc", Dt(r.B, "request.From"), Dt(r.B, "request.To")))));
            });

            // ---------------- Printing ----------------
            On("Printing/PrintingTemplatesConfig", r => Ok("Configs", Templates("PrintingTemplates", I(r.B, "pageTemplateType"))));
            On("Printing/ThermalPrintingTemplatesConfig", r => Ok("Configs", Templates("ThermalTemplates", I(r.B, "pageTemplateType"))));
            On("Printing/LabelPrintingTemplatesConfig", r => Ok("ShippingConfigs", Ja(T("LabelTemplates").Where(x => (int)x["LabelType"] == (int)D["ShippingLabelType"])),
                "TestConfigs", Ja(T("LabelTemplates").Where(x => (int)x["LabelType"] != (int)D["ShippingLabelType"]))));
            On("Printing/LabelsHistory", r =>
            {
                var q = P(r.B, "request");
                return Ok("Items", Ja(Of("Etichete", F(I(q, "CodFirma"))).Where(e => Eq(e, "CodSubunitate", I(q, "CodSubunitate")) && (int)e["LabelType"] == (I(q, "LabelType") ?? 0)
                    && In(e, "Record_InsertDateTime", Dt(q, "InsertDateStart"), Dt(q, "InsertDateEnd")) && Eq(e, "Record_FKeyInsertUser", I(q, "InsertUserId"))
                    && Eq(e, "IdInsertDevice", I(q, "InsertDeviceId")))));
            });
            On("Printing/LabelHistory", r => Ok("Item", Label(I(r.B, "id"))));
            On("Printing/SaveLabelHistory", r =>
            {
                var q = P(r.B, "request");
                int id = I(q, "Id") ?? 0;
                if (id == 0) return Ok("Item", NewLabel(r, F(I(q, "CodFirma")), I(q, "CodSubunitate") ?? 0, I(q, "LabelType") ?? 0, S(q, "LabelDescription"), S(q, "LabelDataJson")));
                var e = Label(id);
                e["LabelType"] = I(q, "LabelType") ?? 0;
                e["LabelDescription"] = S(q, "LabelDescription");
                e["LabelDataJson"] = S(q, "LabelDataJson");
                e["Record_LastUpdateDateTime"] = DateTime.Now;
                e["Record_FKeyLastUpdateUser"] = r.A.UserId ?? 0;
                e["Record_LastUpdateUser"] = r.U?["UserID"];
                return Ok("Item", e);
            });
            On("Printing/MarkLabelAsPrinted", r =>
            {
                var e = Label(I(r.B, "request.Id"));
                e["PrintedAt"] = DateTime.UtcNow;
                e["PrinterInfo"] = S(r.B, "request.PrinterInfo");
                return Ok("PrintedAtUtc", e["PrintedAt"], "PrinterInfo", e["PrinterInfo"]);
            });
            On("Printing/DeleteLabelHistory", r => { Label(I(r.B, "id")).Remove(); return Ok(); });

            // ---------------- Barcode ----------------
            On("Barcode/BarcodeProfiles", r => Ok("Profiles", D["BarcodeProfiles"]));

            // ---------------- WMOrders (SFA orders, through RestApi) ----------------
            On("WMOrders/GetOrdersHeaders", r => Ok("Orders", Ja(T("Orders").Where(o => (int)o["FKFirma"] == Fc(r) && Eq(o, "FKSubunitate", I(r.B, "codSubunitate")))
                .Select(o => Cut(o, "Items", "LockedBy")))));
            On("WMOrders/GetOrder", r =>
            {
                var o = Ord(I(r.B, "id"));
                var locked = (string)o["LockedBy"];
                if (!string.IsNullOrEmpty(locked) && locked != r.A.DeviceId && B(r.B, "force") != true)
                    throw new Fail(10, $"The order is open on {(Devices.TryGetValue(locked, out var d) && !string.IsNullOrEmpty(d) ? d : "another device")}");
                o["LockedBy"] = r.A.DeviceId;
                return Ok("Order", Cut(o, "LockedBy"));
            });
            On("WMOrders/UnlockOrder", r => { Ord(I(r.B, "id"))["LockedBy"] = null; return Ok(); });
            On("WMOrders/SetPagerNumber", r => { Ord(I(r.B, "orderId"))["PagerNumber"] = I(r.B, "pagerNumber"); return Ok(); });
            On("WMOrders/SetPagerHandOver", r => { Ord(I(r.B, "orderId"))["PagerHandOver"] = true; return Ok(); });
            On("WMOrders/InsertUpdateOrder", r =>
            {
                var h = P(r.B, "orderHeader");
                int id = I(h, "Id") ?? 0;
                var o = id > 0 ? Ord(id) : null;
                if (o == null)
                    Arr("Orders").Add(o = new JObject
                    {
                        ["Id"] = NextId("Orders", "Id"), ["FKFirma"] = Fc(r), ["FKSubunitate"] = I(r.B, "codSubunitate") ?? 0, ["OrderDate"] = DateTime.Now, ["NumberDoc"] = Next("WMCMD"),
                        ["IdUser"] = r.A.UserId, ["UserName"] = r.U?["UserID"], ["Status"] = 0, ["Total"] = 0m, ["RecordsToSend"] = 0, ["PagerNumber"] = null, ["PagerHandOver"] = false,
                        ["LockedBy"] = r.A.DeviceId, ["Items"] = new JArray(),
                    });
                else if ((int)o["Status"] == 2) throw new Fail(3, "The order is closed");
                foreach (var k in new[] { "ClientName", "FiscalCode", "ClientExternalCode", "ClientInternalCode", "Notes", "IdClient" }) o[k] = P(h, k)?.DeepClone();
                return Ok("Order", Cut(o, "LockedBy"));
            });
            On("WMOrders/DeleteOrder", r => { Motivation(r); Ord(I(r.B, "id")).Remove(); return Ok(); });
            On("WMOrders/DeleteOrderItem", r =>
            {
                Motivation(r);
                var o = T("Orders").FirstOrDefault(x => x["Items"].Any(i => (int)i["Id"] == I(r.B, "id"))) ?? throw new Fail(1, "Order line not found");
                o["Items"].First(i => (int)i["Id"] == I(r.B, "id")).Remove();
                Recalc(o);
                return Ok("RecordsToSend", o["RecordsToSend"]);
            });
            On("WMOrders/InsertUpdateOrderItem", r =>
            {
                Motivation(r);
                var o = Ord(I(r.B, "orderId"));
                if ((int)o["Status"] == 2) throw new Fail(3, "The order is closed");
                var it = P(r.B, "item") as JObject ?? throw new Fail(1, "No line in the request");
                var items = (JArray)o["Items"];
                int id = I(it, "Id") ?? 0;
                var l = id > 0 ? items.FirstOrDefault(x => (int)x["Id"] == id) as JObject ?? throw new Fail(1, "Order line not found") : null;
                if (l == null) items.Add(l = new JObject { ["Id"] = T("Orders").SelectMany(x => x["Items"]).Select(x => (int)x["Id"]).DefaultIfEmpty(0).Max() + 1 });
                foreach (var pr in it.Properties().Where(x => x.Name != "Id")) l[pr.Name] = pr.Value.DeepClone();
                l["Printed"] = false;
                Recalc(o);
                return Ok("Items", o["Items"], "RecordsToSend", o["RecordsToSend"]);
            });
            On("WMOrders/ExportOrderToWM", r =>
            {
                var f = Fc(r);
                var o = Ord(I(r.B, "idOrder"));
                if (!o["Items"].Any()) throw new Fail(4, "The order has no lines");
                var p = Partner(f, (int?)o["IdClient"]) ?? throw new Fail(1, "The order has no known client");
                var cls = Of("ClaseParteneri", f).FirstOrDefault(c => (int)c["Cod"] == (int)p["FKeyClasa"]);
                var ag = Of("Persoane", f).FirstOrDefault(x => (int)x["Marca"] == (int)p["FKeyAgent"]);
                int cod = NextId("Comenzi", "Cod");
                Arr("Comenzi").Add(new JObject
                {
                    ["CodFirma"] = f, ["CodSubunitate"] = I(r.B, "codSubunitate") ?? 1, ["Cod"] = cod, ["SerieDocument"] = "CMD", ["NumarDocument"] = Next("CMD"), ["DataDocument"] = DateTime.Today,
                    ["DataLivrare"] = DateTime.Today, ["CodPartener"] = p["Cod"], ["DenumirePartener"] = p["Denumire"], ["CodFiscal"] = p["CodFiscal"], ["CodExternPartener"] = p["CodExtern"],
                    ["CodInternPartener"] = p["CodIntern"], ["CodGestiune"] = Of("Gestiuni", f).First()["Cod"], ["Note"] = o["Notes"], ["Inchisa"] = false, ["DispozitieDeLivrare"] = false,
                    ["CodMoneda"] = 1, ["SimbolMoneda"] = "LEI", ["CursValutar"] = 1, ["CodSediuPartener"] = 0, ["SediuPartener"] = "", ["PretCuAmanunt"] = false, ["Status"] = 2, ["StadiuWMS"] = 0,
                    ["CodClasaPartener"] = p["FKeyClasa"], ["ClasaPartener"] = cls?["Denumire"], ["CodAgent"] = p["FKeyAgent"], ["Agent"] = ag == null ? null : $"{ag["Nume"]} {ag["Prenume"]}",
                    ["DataExtensions"] = null,
                    ["Linii"] = Ja(o["Items"].Select((x, i) => new JObject
                    {
                        ["Cod"] = i + 1, ["IdArticle"] = x["IdArticle"], ["IdArticleObject"] = x["IdArticleObject"], ["ArticleName"] = x["ArticleName"], ["ArticleNameClient"] = "",
                        ["InternalCode"] = x["InternalCode"], ["ExternalCode"] = x["ExternalCode"], ["QuantityOrdered"] = Qty(x), ["QuantityAccepted"] = 0m, ["QuantityInvoiced"] = 0m,
                        ["CodUmPrincipala"] = x["CodUM"], ["UmPrincipala"] = x["UM"], ["CodUmSecundara"] = 0, ["UmSecundara"] = "", ["ParitateUmSecundara"] = 1, ["DeliveryTime"] = x["DeliveryTime"],
                        ["Price"] = x["Price"], ["RegularPrice"] = x["RegularPrice"], ["DiscountName"] = x["DiscountName"], ["Discount"] = x["Discount"], ["DataExtensions"] = null,
                    })),
                });
                o["Status"] = 2;
                o["LockedBy"] = null;
                o["CodComandaWM"] = cod;
                return Ok("Order", Cut(o, "LockedBy"));
            });
            On("WMOrders/ProcessOrder", r =>
            {
                var o = Ord(I(r.B, "idOrder"));
                o["Status"] = 1;
                foreach (var i in o["Items"]) i["Printed"] = true;
                Recalc(o);
                return Ok("Order", Cut(o, "LockedBy"));
            });
            On("WMOrders/MarkOrderAsProcessed", r =>
            {
                var o = Ord(I(r.B, "idOrder"));
                o["Status"] = 2;
                o["LockedBy"] = null;
                return Ok("Order", Cut(o, "LockedBy"));
            });
            On("WMOrders/GetArticol", r =>
            {
                var p = P(r.B, "param");
                var f = F(I(p, "CodFirma"));
                var client = Partner(f, I(p, "CodClient"));
                var o = T("Orders").FirstOrDefault(x => (int)x["Id"] == (I(p, "CodComanda") ?? 0));
                decimal disc = (decimal?)client?["Discount"] ?? 0;
                return Ok("Articles", Ja(Arts(f, I(p, "CodArticol"), S(p, "CodIntern"), S(p, "CodExtern"), null).Select(a =>
                {
                    decimal pf = Price(a, client), tva = (decimal)a["TVA"];
                    return new JObject
                    {
                        ["Articol"] = Pick(a, "Cod", "Denumire", "CodIntern", "CodExtern", "CodUM", "UM", "TVA"),
                        ["DiscountName"] = disc > 0 ? $"Discount {disc}%" : "", ["Discount"] = disc, ["PretVanzare"] = a["Pret"], ["PretFinal"] = pf,
                        ["Tva"] = Math.Round(pf * tva / (100 + tva), 2), ["PretFinalFaraTva"] = Math.Round(pf * 100 / (100 + tva), 2),
                        ["CantitateComandata"] = o?["Items"].Where(i => (int)i["IdArticle"] == (int)a["Cod"]).Sum(i => (decimal)i["QuantityOrdered"]) ?? 0,
                        ["StocWM"] = StockSum(a), ["StocCurent"] = StockSum(a) - Ordered(a), ["DoPrint"] = true,
                    };
                })));
            });
            On("WMOrders/GetAdjustmentMotivations", r => Ok("Items", D["AdjustmentMotivations"]));
        }

        // ---------------- helpers of the operations ----------------
        static Version Ver(string s)
        {
            var p = (s ?? "").Split('.').Select(x => int.TryParse(x, out var n) ? n : 0).Concat(new[] { 0, 0, 0, 0 }).Take(4).ToArray();
            return new Version(p[0], p[1], p[2], p[3]);
        }

        JObject UpdateLines(Rq r, bool slots)
        {
            var f = Fc(r);
            foreach (var u in P(r.B, "request") as JArray ?? throw new Fail(1, "No lines in the request"))
            {
                var c = One("Comenzi", f, "Cod", I(u, "CodComanda"), "Order");
                if ((bool)c["Inchisa"]) throw new Fail(3, $"Order {c["Cod"]} is closed");
                int cl = I(u, "CodLinieComanda") ?? -1;
                var a = cl > 0 ? null : Art(f, S(u, "IDArticol"));
                var l = c["Linii"].FirstOrDefault(x => cl > 0 ? (int)x["Cod"] == cl : a != null && (int)x["IdArticle"] == (int)a["Cod"]) ?? throw new Fail(1, "Order line not found");
                l["QuantityAccepted"] = N(u, "CantAcceptat");
                if (Dt(u, "TermenLivrare") is DateTime t) l["DeliveryTime"] = t;
                if (P(u, "Pret") != null) l["Price"] = N(u, "Pret");
                if (slots)
                {
                    // The serial (S), quantity (C) and lot (LOT) slots travel back in the line's DataExtensions.
                    var x = new JObject();
                    for (int i = 1; i <= 10; i++)
                        foreach (var k in new[] { "S", "C", "LOT" })
                            if (P(u, k + i) is JToken v) x[k + i] = v.DeepClone();
                    l["DataExtensions"] = x.ToString(Formatting.None);
                }
            }
            return Ok();
        }

        JObject OutDoc(int? id)
        {
            var doc = T("DocumenteIesire").FirstOrDefault(d => (int)d["ID"] == id) ?? throw new Fail(1, $"Document {id} not found");
            if ((int)doc["Status"] != 0) throw new Fail(3, "The document is already exported");
            return doc;
        }

        JObject Invoice(Rq r, int f, int sub, string serie, int tip, JObject p, IEnumerable<(JObject a, decimal q, decimal pr)> ls, bool operat, bool listat, string sediu, string obs)
        {
            var linii = Ja(ls.Select(x => new JObject { ["CodArticol"] = x.a["Cod"], ["Articol"] = x.a["Denumire"], ["CodUM"] = x.a["CodUM"], ["UM"] = x.a["UM"], ["Cantitate"] = x.q, ["Pret"] = x.pr, ["TVA"] = x.a["TVA"] }));
            decimal val = Math.Round(linii.Sum(l => (decimal)l["Cantitate"] * (decimal)l["Pret"]), 2);
            decimal tva = Math.Round(linii.Sum(l => (decimal)l["Cantitate"] * (decimal)l["Pret"] * (decimal)l["TVA"] / 100), 2);
            int cod = Math.Max(NextId("Facturi", "Cod"), NextId("Iesiri", "Cod")), nr = Next(serie);
            var ag = Of("Persoane", f).FirstOrDefault(x => (int)x["Marca"] == (int)p["FKeyAgent"]);
            var fa = new JObject
            {
                ["CodFirma"] = f, ["CodSubunitate"] = sub, ["Cod"] = cod, ["TipFact"] = tip, ["Aviz"] = tip == 3, ["Serie"] = serie, ["Numar"] = nr, ["NrInreg"] = nr.ToString(),
                ["Data"] = DateTime.Today, ["Termen"] = DateTime.Today.AddDays((int?)p["ZileScadenta"] ?? 0), ["FKPartener"] = p["Cod"], ["Valoare"] = val, ["TVA"] = tva, ["Sold"] = val + tva,
                ["Moneda"] = "LEI", ["Operat"] = operat, ["Listat"] = listat, ["StadiuWMS"] = 0, ["UserName"] = r.U?["UserID"], ["MarcaAgent"] = p["FKeyAgent"],
                ["Agent"] = ag == null ? null : $"{ag["Nume"]} {ag["Prenume"]}", ["Observatii"] = obs, ["Linii"] = linii,
            };
            Arr("Facturi").Add(fa);
            Arr("Iesiri").Add(new JObject
            {
                ["CodFirma"] = f, ["Cod"] = cod, ["TipDoc"] = tip == 3 ? 20 : 19, ["TipFactura"] = 0, ["Data"] = fa["Data"], ["Serie"] = serie, ["Numar"] = nr,
                ["Client"] = p["Denumire"], ["SediuLivrare"] = sediu, ["Total"] = val + tva, ["Moneda"] = "LEI", ["Operat"] = operat,
            });
            return fa;
        }

        JObject InvoiceHeader(int f, JObject x)
        {
            var p = Partner(f, (int)x["FKPartener"]);
            return new JObject
            {
                ["Cod"] = x["Cod"], ["TipFact"] = x["TipFact"], ["SerieFactura"] = x["Serie"], ["DataDocument"] = x["Data"], ["NumarFactura"] = x["Numar"], ["NumarAviz"] = 0,
                ["Valoare"] = x["Valoare"], ["Tva"] = x["TVA"], ["Total"] = (decimal)x["Valoare"] + (decimal)x["TVA"], ["Observatii"] = x["Observatii"], ["Termen"] = x["Termen"],
                ["TVALaIncasare"] = false, ["FkeyLocatie"] = 0, ["FKPartener"] = x["FKPartener"], ["RestDePlata"] = x["Sold"], ["Client"] = p,
            };
        }

        /// <summary>A new handover note, consumption voucher or transfer: numbered in its series, lines resolved to articles, stock moved by `move`.</summary>
        JObject AddDoc(string coll, string serie, bool voucher, int f, int sub, DateTime date, JObject gest, string obs, JArray src, Func<JObject, decimal, JToken, JObject> move)
        {
            var rows = (src ?? new JArray()).Select(it => (it, a: Art(f, S(it, "IDArticol")) ?? throw new Fail(1, $"Article {S(it, "IDArticol")} not found"))).ToList();
            if (rows.Count == 0) throw new Fail(1, "The document has no lines");
            if (rows.Any(x => N(x.it, "Cant") <= 0)) throw new Fail(4, "Every line needs a positive quantity");
            int cod = NextId(coll, "Cod"), nr = Next(serie);
            var items = new JArray();
            foreach (var (it, a) in rows)
            {
                decimal q = N(it, "Cant"), pr = (P(it, "Pret") ?? P(it, "PretInreg") ?? P(it, "PretAchiz")) is JToken t ? (decimal)t : (decimal)a["Pret"];
                var li = new JObject
                {
                    ["Cod"] = items.Count + 1, ["CodParinte"] = cod, ["Index"] = items.Count + 1, ["CodArticol"] = a["Cod"], ["CodInternArticol"] = a["CodIntern"], ["CodExternArticol"] = a["CodExtern"],
                    ["Articol"] = a["Denumire"], ["CodUm"] = a["CodUM"], ["UM"] = a["UM"], ["Cantitate"] = q, ["Pret"] = pr, ["Valoare"] = q * pr, ["TVA"] = a["TVA"],
                };
                if (move(a, q, it) is JObject order)
                {
                    li["CODCOMANDA1"] = I(it, "CodLinieCmd");
                    li["CodComanda"] = order["Cod"];
                    li["SerieComanda"] = order["SerieDocument"];
                    li["NumarComanda"] = order["NumarDocument"];
                    li["DataComanda"] = order["DataDocument"];
                    li["GestiuneComanda"] = order["SimbolGestiune"];
                }
                items.Add(li);
            }
            decimal val = items.Sum(x => (decimal)x["Valoare"]);
            var d = voucher ? new JObject { ["Serie"] = serie, ["Numar"] = nr, ["Data"] = date, ["Valoare"] = val }
                            : new JObject { ["SeriaDoc"] = serie, ["NrDoc"] = nr, ["DataDoc"] = date, ["ValDoc"] = val, ["Subunitatea"] = sub };
            d["CodFirma"] = f;
            d["Cod"] = cod;
            d["Obs"] = obs;
            d["Gestiune"] = gest["Denumire"];
            d["SimbolGestiune"] = gest["Simbol"];
            d["CodGestiune"] = gest["Cod"];
            d["Items"] = items;
            Arr(coll).Add(d);
            return d;
        }

        /// <summary>Adds a delivered quantity to the internal/production order line a document line answers; returns that order.
        /// A handover note names a production order's line by its CodProdMat, a supplementary one by CodItem.</summary>
        JObject OrderLine(string coll, int f, int? line, decimal q, string key = "CodItem")
        {
            if (line == null || line <= 0) return null;
            var c = Of(coll, f).FirstOrDefault(x => x["Linii"].Any(l => (int)l[key] == line)) ?? throw new Fail(1, $"Order line {line} not found");
            var l = c["Linii"].First(x => (int)x[key] == line);
            l["QuantityAccepted"] = (decimal)l["QuantityAccepted"] + q;
            return c;
        }

        JObject Headers(Rq r, string coll, bool voucher)
        {
            var q = P(r.B, "request");
            string ks = voucher ? "Serie" : "SeriaDoc", kn = voucher ? "Numar" : "NrDoc", kd = voucher ? "Data" : "DataDoc";
            return Ok("Items", Ja(Of(coll, F(I(q, "Cod"))).Where(d => In(d, kd, Dt(q, "From"), Dt(q, "To")) && EqS(d, ks, S(q, "Serie")) && Eq(d, kn, I(q, "Numar"))
                && EqS(d, "SimbolGestiune", S(q, "SimbolGestiune"))).Select(d => Cut(d, "Items"))));
        }

        IEnumerable<JObject> InternalOrders(Rq r, string coll, string origin, string listKey, string field)
        {
            var fl = P(r.B, "filter");
            var st = Ints(fl, listKey);
            return Of(coll, Fc(r)).Where(c => (origin == null || (string)c["Origine"] == origin) && Eq(c, "CodSubunitate", I(r.B, "codSubunitate"))
                && Eq(c, "Cod", I(fl, "Cod") ?? I(fl, "CodComanda")) && Eq(c, "CodGestiune", I(fl, "CodGestiune"))
                && In(c, "DataDocument", Dt(fl, "DataDocumentFrom"), Dt(fl, "DataDocumentTo")) && In(c, "DataLivrare", Dt(fl, "DataLivrareFrom"), Dt(fl, "DataLivrareTo"))
                && Txt(c, S(fl, "FreeTextFilter"), "SerieDocument", "NumarDocument", "Note", "Gestiune")
                && (!(B(fl, "Deschise") is bool d) || (bool)c["Inchisa"] != d) && (st == null || st.Contains((int)c[field])));
        }

        static JObject OrderItem(JObject c, JToken l, bool withHeader)
        {
            var o = withHeader ? Cut(c, "Linii") : new JObject { ["Cod"] = c["Cod"] };
            foreach (var p in ((JObject)l).Properties()) o[p.Name] = p.Value.DeepClone();
            o["QuantityRemained"] = (decimal)l["QuantityOrdered"] - (decimal)l["QuantityAccepted"];
            return o;
        }

        JArray Templates(string coll, int? type) => Ja(T(coll).Where(x => (int)x["PageTemplateType"] == (type ?? 0)).Select(x => Cut(x, "PageTemplateType")));

        JObject Label(int? id) => T("Etichete").FirstOrDefault(e => (int)e["Id"] == id) ?? throw new Fail(1, $"Label {id} not found");

        JObject NewLabel(Rq r, int f, int sub, int type, string desc, string json)
        {
            var e = new JObject
            {
                ["CodFirma"] = f, ["CodSubunitate"] = sub, ["Id"] = NextId("Etichete", "Id"), ["Record_Guid"] = Guid.NewGuid(), ["LabelType"] = type, ["LabelDescription"] = desc, ["LabelDataJson"] = json,
                ["Record_InsertDateTime"] = DateTime.Now, ["Record_FKeyInsertUser"] = r.A.UserId ?? 0, ["Record_InsertUser"] = r.U?["UserID"],
                ["IdInsertDevice"] = DeviceNo(r), ["InsertDevice"] = r.A.DeviceId, ["InsertDeviceDesc"] = Devices.TryGetValue(r.A.DeviceId, out var d) ? d : null,
                ["PrintedAt"] = null, ["PrinterInfo"] = null,
            };
            Arr("Etichete").Add(e);
            return e;
        }

        JObject Ord(int? id) => T("Orders").FirstOrDefault(o => (int)o["Id"] == id) ?? throw new Fail(1, $"Order {id} not found");

        void Motivation(Rq r)
        {
            if (I(r.B, "adjustmentMotivationId") is int m && m > 0 && !T("AdjustmentMotivations").Any(x => (int)x["Id"] == m)) throw new Fail(1, $"Unknown adjustment motivation {m}");
        }

        static void Recalc(JObject o)
        {
            o["Total"] = o["Items"].Sum(i => ((decimal?)i["QuantityAccepted"] ?? 0) * ((decimal?)i["Price"] ?? 0));
            o["RecordsToSend"] = o["Items"].Count(i => (bool?)i["Printed"] != true && (bool?)i["DoPrint"] == true);
        }
    }
}
