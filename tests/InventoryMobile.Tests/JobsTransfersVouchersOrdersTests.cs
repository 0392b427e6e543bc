// Transfers between warehouses, consumption vouchers and SFA sales orders,
// run from the program's start against the stub server.
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General;
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.ReadOnly;
using RenteRio.InventoryMobile.UI.ViewModels.Internal;
using RenteRio.InventoryMobile.UI.Views.Iesiri;
using RenteRio.InventoryMobile.UI.Views.Iesiri.BonuriDeConsum;
using RenteRio.InventoryMobile.UI.Views.Internal;
using RenteRio.InventoryMobile.UI.Views.Orders;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// The "Android activity" collection stops xUnit from running these tests in parallel with the
    /// other activity tests, because each one starts and ends a program that uses process-wide
    /// state.
    /// </summary>
    [Collection("Android activity")]
    public class JobsTransfersVouchersOrdersTests
    {
        const string Milk = "5940000000035"; // LAP1: 48 in DEP (1), 10 in MAG (2)

        [Fact]
        public async Task Transfer_from_one_warehouse_to_another_moves_the_stock()
        {
            await using var app = await Start("Transfer intre gestiuni");
            var list = (TransferuriViewModel)(await app.WaitForPage<TransferuriView>()).BindingContext;
            // Waiting until the list is filled means the page has finished loading before the plus
            // button opens a new transfer.
            await app.WaitFor(() => list.Items?.Any(), "transfers");
            await app.Press(Fonts.CirclePlus);
            var vm = (TransferViewModel)(await app.WaitForPage<TransferView>()).BindingContext;
            // The command touches the UI, so it runs on the main loop through OnMain; it opens a
            // warehouse picker, and Pick then chooses an item and confirms it.
            await app.OnMain(() => vm.SelectGestiuneLivrareCommand.Execute(null));
            await app.Pick<WMGestiune>(g => g.Simbol == "DEP");
            await app.OnMain(() => vm.SelectGestiuneReceptieCommand.Execute(null));
            await app.Pick<WMGestiune>(g => g.Simbol == "MAG");
            // Waiting for the transfer page again makes sure the picker has closed, so the scan's
            // key presses reach the transfer page and not the dialog.
            await app.WaitForPage<TransferView>();
            await app.Scan(Milk);
            await app.WaitFor(() => vm.Items.Count == 1, "scanned line");
            await app.Press(Fonts.CircleOK);
            // CircleOK asks for confirmation and "Da" accepts it; the list page then shows again.
            await app.Press("Da");
            await app.WaitForPage<TransferuriView>();

            // The last entry in the server's transfers is taken as the one this test just saved.
            var t = app.Data["Transferuri"].Last;
            Assert.Equal(("DEP", "MAG", "LAP1", 1m), ((string)t["SimbolGestiune"], (string)t["SimbolGestiuneReceptie"], (string)t["Items"][0]["CodInternArticol"], (decimal)t["Items"][0]["Cantitate"]));
            // Going by the Milk note, stock keys "1" and "2" are DEP and MAG; one scanned unit
            // moves 48 to 47 at DEP and 10 to 11 at MAG.
            Assert.Equal((47m, 11m), ((decimal)app.Data["Articole"][1]["Stoc"]["1"], (decimal)app.Data["Articole"][1]["Stoc"]["2"]));
        }

        [Fact]
        public async Task Consumption_vouchers_are_viewed_and_a_general_one_is_created()
        {
            await using var app = await Start("Bonuri de consum");
            var list = (BonuriDeConsumViewModel)(await app.WaitForPage<BonuriDeConsumView>()).BindingContext;
            await app.WaitFor(() => list.Items?.Any(), "vouchers");
            // Opens the first listed voucher by its Cod in the read-only view; in the stub data
            // its only line is APA2.
            await app.OnMain(() => list.OnItemSelectedCommand.Execute(list.Items.First().Cod));
            var seen = (BonDeConsumReadOnlyViewModel)(await app.WaitForPage<BonDeConsumReadOnlyView>()).BindingContext;
            Assert.Equal("APA2", seen.Items.Single().CodInternArticol);
            // Pops the read-only page off the navigation stack so that the list and its plus
            // button show again.
            await app.OnMain(() => RenteRio.InventoryMobile.UI.App.GetDisplayedPage().Navigation.PopAsync());

            await app.Press(Fonts.CirclePlus);
            await app.Press("Bon de consum general");
            var vm = (BonDeConsumNewGeneralViewModel)(await app.WaitForPage<BonDeConsumNewGeneralView>()).BindingContext;
            await app.OnMain(() => vm.SelectGestiuneCommand.Execute(null));
            await app.Pick<WMGestiune>(g => g.Simbol == "PROD");
            await app.WaitForPage<BonDeConsumNewGeneralView>();
            await app.Scan(Milk);
            // The scan brings up a second warehouse picker; choosing DEP takes the milk from stock
            // key "1" even though the voucher's own warehouse is PROD, so 48 becomes 47.
            await app.Pick<WMGestiune>(g => g.Simbol == "DEP");
            await app.WaitFor(() => vm.Items.Count == 1, "scanned line");
            await app.Press(Fonts.CircleOK);
            await app.Press("Da");
            await app.WaitForPage<BonuriDeConsumView>();

            var v = app.Data["BonuriDeConsum"].Last;
            // TipConsum is stored as a number, so it is compared as a nullable int against the
            // Intern enum value.
            Assert.Equal(("PROD", "LAP1", (int?)RenteRio.WinMENTOR.Sdk.Common.TipConsumEnum.Intern), ((string)v["SimbolGestiune"], (string)v["Items"][0]["CodInternArticol"], (int?)v["TipConsum"]));
            Assert.Equal(47m, (decimal)app.Data["Articole"][1]["Stoc"]["1"]);
        }

        [Fact]
        public async Task Base_voucher_consumes_the_recipe_share_of_the_scanned_product_from_its_production_order()
        {
            await using var app = await Start("Bonuri de consum");
            await app.WaitForPage<BonuriDeConsumView>();
            await app.Press(Fonts.CirclePlus);
            await app.Press("Bon de consum de bază");
            // A base voucher's page opens straight into a warehouse picker and then a dialog of
            // production order lines, so there is no command to run first.
            var vm = (BonDeConsumNewBazaViewModel)(await app.WaitForPage<BonDeConsumView>()).BindingContext;
            await app.Pick<WMGestiune>(g => g.Simbol == "DEP");
            var orders = await app.WaitForPage<SearchInternalProdOrderItemWithHeaderDialog>();
            // The probe both waits and selects: the assignment line.Selected = true evaluates to
            // true, so the first line of the first group is marked as soon as it appears.
            await app.WaitFor(() => (orders.ItemsSource as IEnumerable)?.OfType<GroupedInternalProdOrderItemHeaderViewModel>().SelectMany(g => g)
                .FirstOrDefault() is InternalProdOrderItemWithHeaderSelectedViewModel line && (line.Selected = true), "order line");
            await app.Press("Bine");
            await app.WaitForPage<BonDeConsumView>();
            await app.Scan("5940000000059"); // one yogurt: 0.5 milk by its recipe
            // The scanned product has no line of its own; the test waits until a material line
            // gets a quantity worked out from the recipe.
            await app.WaitFor(() => vm.FlatDisplayList.OfType<BonDeConsumBazaItemViewModel>().Any(x => x.Cantitate > 0), "material quantity");
            await app.Press(Fonts.CircleOK);
            await app.Press("Da");
            await app.WaitForPage<BonuriDeConsumView>();

            // One yogurt needs 0.5 milk, so the voucher line holds 0.5, the order line at index 1
            // records 0.5 accepted, and DEP stock drops from 48 to 47.5.
            Assert.Equal(0.5m, (decimal)app.Data["BonuriDeConsum"].Last["Items"][0]["Cantitate"]);
            Assert.Equal(0.5m, (decimal)app.Data["ComenziProductie"][0]["Linii"][1]["QuantityAccepted"]);
            Assert.Equal(47.5m, (decimal)app.Data["Articole"][1]["Stoc"]["1"]);
        }

        [Fact]
        public async Task Sales_order_is_taken_for_a_client_and_sent_to_the_warehouse()
        {
            await using var app = await Start("Comenzi");
            await app.WaitForPage<OrdersPage>();
            // Cancelling the client picker creates no order.
            int orders = app.Data["Orders"].Count();
            await app.Press(Fonts.CirclePlus);
            await app.WaitForPage<SearchParteneriPage>();
            await app.Press("Renunță");
            await app.WaitForPage<OrdersPage>();
            Assert.Equal(orders, app.Data["Orders"].Count());

            await app.Press(Fonts.CirclePlus);
            var partners = await app.WaitForPage<SearchParteneriPage>();
            // Typing "Bistro" into the search on the main loop filters the partners, so that Pick
            // can find the wanted client among the picker's items.
            await app.OnMain(() => partners.SearchText = "Bistro");
            await app.Pick<WMPartener>(p => p.Denumire == "Bistro Central SRL");
            await app.WaitForPage<OrderPage>();
            await app.Scan(Milk);
            // Scanning on the order page opens the item editor, and "Salvează" saves the line.
            await app.WaitForPage<OrderItemView>();
            await app.Press("Salvează");
            // Waits until the server's last order has items, so that the line is stored before the
            // order is sent.
            await app.WaitFor(() => app.Data["Orders"].Last["Items"].HasValues, "saved line");
            await app.Press(Fonts.Burger);
            await app.Press("Trimite comanda");
            await app.WaitForPage<OrdersPage>();

            var o = app.Data["Orders"].Last;
            // After sending, the order belongs to client 1, has Status 1 and no lock holder; its
            // line carries price 5.89 and is marked Printed.
            Assert.Equal((1, 1, (string)null), ((int)o["IdClient"], (int)o["Status"], (string)o["LockedBy"]));
            Assert.Equal(("LAP1", 5.89m, true), ((string)o["Items"][0]["InternalCode"], (decimal)o["Items"][0]["Price"], (bool)o["Items"][0]["Printed"]));
        }

        [Fact]
        public async Task Order_open_on_another_device_opens_only_when_forced()
        {
            // The data edit runs after the stub server starts and before the program launches, so
            // the first order is already locked by "tablet-2" when the list loads.
            await using var app = await Start("Comenzi", d => d["Orders"][0]["LockedBy"] = "tablet-2");
            var page = await app.WaitForPage<OrdersPage>();
            // Waits until cvData lists orders, so that the scan lands on a loaded list.
            await app.WaitFor(() => (page.FindByName<CollectionView>("cvData").ItemsSource as IEnumerable)?.Cast<object>().Any(), "orders");
            // Scanning "1" on the list asks for order 1; because another device holds it, a
            // message dialog asks whether to force it open.
            await app.Scan("1");
            Assert.Contains("forțați", (await app.WaitForPage<MessageDialog>()).Message);
            await app.Press("Da");
            Assert.Equal("Comanda 1", (await app.WaitForPage<OrderPage>()).Title);
            // Opening by force takes the lock away from "tablet-2".
            Assert.NotEqual("tablet-2", (string)app.Data["Orders"][0]["LockedBy"]);
        }

        /// <summary>
        /// Starts a harness, applying the data edit when one is given, logs in as admin with 1234
        /// and presses the home tile; the caller disposes the harness with await using.
        /// </summary>
        static async Task<ProgramHarness> Start(string tile, System.Action<Newtonsoft.Json.Linq.JObject> data = null)
        {
            var app = await ProgramHarness.StartAsync(data: data);
            await app.LoginAsync("admin", "1234");
            await app.Press(tile);
            return app;
        }
    }
}
