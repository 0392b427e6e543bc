// Deliveries against customer orders, in each of the three modes the company settings choose (each
// mode has its own page, view model and server calls), and customer returns from an invoice,
// run from the program's start against the stub server.
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.InventoryMobile.UI.ViewModels.OutDocuments;
using RenteRio.InventoryMobile.UI.Views.Deliveries;
using RenteRio.InventoryMobile.UI.Views.Iesiri;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// Puts the class in the xUnit collection named "Android activity", so its tests never run at
    /// the same time as other classes in that collection.
    /// </summary>
    [Collection("Android activity")]
    public class JobsDeliveriesReturnsTests
    {
        const string Water = "5940000000011"; // APA2: line 1 of order CMD 101 (12 accepted), 120 in DEP

        [Fact]
        public async Task By_default_an_order_is_picked_by_scanning_and_exported_as_an_invoice()
        {
            await using var app = await OpenOrder(1, null);
            await app.Pick<WMGestiune>(g => g.Simbol == "DEP");
            var vm = (OutDocumentViewModel)(await app.WaitForPage<DeliveryOutDocumentView>()).BindingContext;
            // The ?. keeps the check from throwing while the lines are not yet loaded and Items is
            // still null.
            await app.WaitFor(() => vm.Items?.Any(), "document lines");
            await app.Scan(Water);
            // One scan of Water adds 1 to the APA2 line, which is the quantity the invoice below
            // carries.
            await app.WaitFor(() => vm.Items.First(i => i.InternalCode == "APA2").Quantity == 1, "scanned quantity");
            await app.Press(Fonts.Burger);
            await app.Press("Generare factură");
            await app.WaitForPage<DeliveriesView>();

            var invoice = app.Data["Facturi"].Last;
            Assert.Equal(("FCT", 1m), ((string)invoice["Serie"], (decimal)invoice["Linii"].Single()["Cantitate"]));
            Assert.Equal(1m, (decimal)app.Data["Comenzi"][0]["Linii"][0]["QuantityInvoiced"]);
            // Stock under key "1" is the 120 noted beside Water, less the one unit invoiced.
            Assert.Equal(119m, (decimal)app.Data["Articole"][0]["Stoc"]["1"]);
        }

        [Fact]
        public async Task A_warehouse_holding_none_of_the_order_lines_closes_the_document()
        {
            await using var app = await OpenOrder(1, null);
            // The test name describes MAG as a warehouse holding none of CMD 101's lines, so a
            // message dialog appears instead of the document page.
            await app.Pick<WMGestiune>(g => g.Simbol == "MAG");
            var notice = await app.WaitForPage<MessageDialog>();
            Assert.Equal("Nu există linii de document pentru gestiunea selectată", notice.Message);
            await app.Press("Bine");
            await app.WaitForPage<DeliveriesView>();
        }

        [Fact]
        public async Task In_line_edit_mode_the_accepted_quantity_is_saved_on_the_order_line()
        {
            // Setting 25 set to 1 picks the line-edit mode, which opens DeliveryView instead of
            // the scanning document page of the default mode.
            await using var app = await OpenOrder(1, d => d["SettingsFirma"].First(s => (int)s["Setting"] == 25)["NumericValue"] = 1);
            var vm = (DeliveryViewModel)(await app.WaitForPage<DeliveryView>()).BindingContext;
            // View-model commands run on the main thread through OnMain; 2 is the code of the
            // order's second line, the line checked below as Linii[1].
            await app.OnMain(() => vm.OnItemSelectedCommand.Execute(2));
            var input = await app.WaitForPage<NumericInput>();
            await app.OnMain(() => input.Value = 20);
            await app.Press("Bine");

            await app.WaitFor(() => vm.Items.Single(i => i.Cod == 2).QuantityAccepted == 20, "accepted quantity");
            Assert.Equal(20m, (decimal)app.Data["Comenzi"][0]["Linii"][1]["QuantityAccepted"]);
        }

        [Fact]
        public async Task The_customised_delivery_keeps_its_pallets_and_finishing_marks_the_order_picked()
        {
            await using var app = await OpenOrder(2, Customised);
            await app.WaitForPage<TalnorioDeliveryView>();
            await app.Press(Fonts.Burger);
            await app.Press("Finalizare");
            var dialog = await app.WaitForPage<TalnorioDeliveryPaletiObsDialog>();
            await app.OnMain(() => dialog.FindByName<EntryEx>("txtPaleti").Text = "3");
            // Saving the dialog with 3 pallets finishes the order: the server's StadiuWMS for CMD
            // 102 becomes 4, and the app goes back to the list.
            await app.Press("Salvează");
            var list = (DeliveriesViewModel)(await app.WaitForPage<DeliveriesView>()).BindingContext;
            Assert.Equal(4, (int)app.Data["Comenzi"][1]["StadiuWMS"]); // Cules

            // The list is searched again after finishing, so the test waits for order 2 to show
            // the Cules stage before opening it again.
            await app.WaitFor(() => list.Items.First(o => o.Cod == 2).StadiuWMS == RenteRio.WinMENTOR.Sdk.Common.StadiiWMSComenzi.Cules, "list searched again");
            await app.OnMain(() => list.OnItemSelectedCommand.Execute(2));
            var reopened = (TalnorioDeliveryViewModel)(await app.WaitForPage<TalnorioDeliveryView>()).BindingContext;
            // Reading the order back gives the 3 pallets saved at finishing, together with the
            // observation text stored with them.
            Assert.Equal((3m, "0 cutii, 0 navete."), (reopened.NumarPaleti, reopened.Obs));
        }

        [Fact]
        public async Task A_serial_typed_as_its_production_date_is_sent_on_the_customised_delivery_line()
        {
            await using var app = await OpenOrder(2, Customised);
            var delivery = (TalnorioDeliveryViewModel)(await app.WaitForPage<TalnorioDeliveryView>()).BindingContext;
            await app.OnMain(() => delivery.OnItemSelectedCommand.Execute(2));
            await app.WaitForPage<TalnorioDeliveryEditItemView>();
            await app.Press("Adaugă serie");
            var serial = await app.WaitForPage<TalnorioDeliverySerialEditView>();
            var date = await app.OnMain(() =>
            {
                serial.FindByName<EntryEx>("txtSerie").Text = "261201"; // YYMMDD
                serial.FindByName<EntryEx>("txtLOT").Text = "B";
                serial.FindByName<Entry>("txtCantitate").Text = "4";
                return serial.FindByName<Label>("lbDataProductie").Text;
            });
            // The serial, read as YYMMDD, gives the production label in day.month.year form.
            Assert.Equal("01.12.2026", date);
            await app.Press("Salvează");
            await app.WaitForPage<TalnorioDeliveryEditItemView>();
            await app.Press("Salvează");

            // The line's serials reach the server as a JSON string in DataExtensions; the test
            // waits until that string appears and then parses it.
            var sent = JObject.Parse(await app.WaitFor(() => (string)app.Data["Comenzi"][1]["Linii"][1]["DataExtensions"], "the line's serials on the server"));
            // The first serial slot holds the serial as a number (S1), its lot (LOT1) and its
            // quantity (C1), just as they were typed on the serial page.
            Assert.Equal((261201, "B", 4m), ((int)sent["S1"], (string)sent["LOT1"], (decimal)sent["C1"]));
        }

        /// <summary>
        /// Appends setting 26 with value 1 for company 1 to SettingsFirma, which turns on the
        /// customised (Talnorio) delivery pages used by the two tests above.
        /// </summary>
        static readonly Action<JObject> Customised = d => ((JArray)d["SettingsFirma"]).Add(new JObject { ["Setting"] = 26, ["CodFirma"] = 1, ["NumericValue"] = 1 });

        [Fact]
        public async Task A_return_from_an_invoice_books_the_goods_back_into_stock()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await app.Press("Retur");
            var list = (SearchIesiriViewModel)(await app.WaitForPage<SearchIesireView>()).BindingContext;
            // Setting From and To to the same day narrows the search to the one invoice expected
            // on that day.
            await app.OnMain(() => { list.From = list.To = new DateTime(2026, 11, 20); list.SearchCommand.Execute(null); });
            await app.WaitFor(() => list.Items?.Any(), "invoices");
            await app.OnMain(() => list.OnItemSelectedCommand.Execute(list.Items.Single().Cod));
            var vm = (IesiriReturViewModel)(await app.WaitForPage<IesireReturView>()).BindingContext;
            await app.Scan(Water);
            // One scan of Water sets the returned (storno) quantity of the first line to 1.
            await app.WaitFor(() => vm.Items[0][0].QuantityStorno == 1, "returned quantity");
            await app.Press(Fonts.Bill);
            await app.Press("Da");
            await app.Press("Bine");
            await app.WaitForPage<SearchIesireView>();

            var ret = app.Data["Facturi"].Last;
            // The return is saved as a RET document with quantity -1, and stock under key "1"
            // rises from 120 to 121.
            Assert.Equal(("RET", -1m), ((string)ret["Serie"], (decimal)ret["Linii"].Single()["Cantitate"]));
            Assert.Equal(121m, (decimal)app.Data["Articole"][0]["Stoc"]["1"]);

            // A delivery note listed opens its return page too.
            await app.OnMain(() => { list.Serie = "AVZ"; list.From = list.To = new DateTime(2026, 12, 8); list.SearchCommand.Execute(null); });
            await app.WaitFor(() => list.Items?.Any(h => h.Numar == 501), "delivery note AVZ 501");
            await app.OnMain(() => list.OnItemSelectedCommand.Execute(list.Items.Single().Cod));
            vm = (IesiriReturViewModel)(await app.WaitForPage<IesireReturView>()).BindingContext;
            Assert.Equal("Suc portocale 1L", vm.Items.Single().ArticleName);
        }

        /// <summary>Logs in, opens the deliveries, searches and opens an order of company 1 (1: CMD 101, 2: CMD 102).</summary>
        static async Task<ProgramHarness> OpenOrder(int order, Action<JObject> data)
        {
            // The data action, when one is given, is passed to StartAsync; these tests use it to
            // change SettingsFirma.
            var app = await ProgramHarness.StartAsync(data: data);
            await app.LoginAsync("admin", "1234");
            await app.Press("Livrări");
            var list = (DeliveriesViewModel)(await app.WaitForPage<DeliveriesView>()).BindingContext;
            await app.OnMain(() => list.SearchCommand.Execute(null));
            await app.WaitFor(() => list.Items?.Any(), "orders");
            // Opening an order leaves the test on whichever page the delivery mode chooses, and
            // each test waits for that page itself.
            await app.OnMain(() => list.OnItemSelectedCommand.Execute(order));
            return app;
        }
    }
}
