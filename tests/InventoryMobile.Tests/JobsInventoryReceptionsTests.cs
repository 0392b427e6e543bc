/*
 * Tests that drive the app from its home page, then check both the page state and the server's
 * JSON store in `app.Data`: an inventory count, goods receptions and production hand-over notes.
 * `Items` and `Tap` reach into Xamarin.Forms pages the way a user would. `Items` reads the list's
 * data, and `Tap` fires the tap recognizer of an item's template. `OpenInventory7` is the common
 * setup for both inventory tests. Each test starts its own harness and disposes it with `await
 * using`. The shared xUnit collection keeps these tests from running in parallel with the other
 * classes in it.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using RenteRio.InventoryMobile.Core.Contracts.Inventar;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Incoming;
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using RenteRio.InventoryMobile.UI.Views.Incoming;
using RenteRio.InventoryMobile.UI.Views.Receptions;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>Inventory count, receiving goods and production hand-over notes, driven from the home page.</summary>
    [Collection("Android activity")]
    public class JobsInventoryReceptionsTests
    {
        /// <summary>
        /// Only the first `CollectionView` under the page is read, and `First` throws if the page
        /// has none. `ItemsSource` can still be null before the page loads, so callers chain `?.`
        /// on the result and keep waiting.
        /// </summary>
        static IEnumerable Items(Page page) => ((IElementController)page).Descendants().OfType<CollectionView>().First().ItemsSource;

        /// <summary>Taps a list item as a user would: the list's template made for the item gets the tap.</summary>
        static void Tap(CollectionView list, object item)
        {
            // The template builds a new view. Binding it to the item makes its tap command act on
            // that item, just as the list's own row would.
            var view = (View)list.ItemTemplate.CreateContent();
            view.BindingContext = item;
            // `Prepend` checks the template's root before its children. The first view in that
            // order that has a `TapGestureRecognizer` gets the tap, and `First` throws if none has
            // one.
            var target = ((IElementController)view).Descendants().OfType<View>().Prepend(view).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
            // The method is looked up by name with both public and non-public flags, so the lookup
            // works whatever its visibility. It is called on the first recognizer, with the tapped
            // view as the sender.
            typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target.GestureRecognizers.OfType<TapGestureRecognizer>().First(), new object[] { target });
        }

        /// <summary>
        /// Logs in, opens the inventories tile, waits for the header numbered 7, taps it and
        /// returns the opened `InventoryPage`.
        /// </summary>
        static async Task<InventoryPage> OpenInventory7(ProgramHarness app)
        {
            await app.LoginAsync("admin", "1234");
            await app.Press("Inventare");
            // Asked only when articles are already cached: "Da" reloads them.
            var list = await app.WaitFor(() =>
            {
                // The question can appear during any poll, so it is answered inside the wait loop.
                // The wait ends only when the list page itself is displayed.
                if (App.GetDisplayedPage() is MessageDialog q && q.Title == "Actualizare date")
                    ((IButtonController)q.Buttons.First(b => b.Text == "Da")).SendClicked();
                return App.GetDisplayedPage() as InventoriesPage;
            }, "inventories page", 60);
            // While the list has no data, `Items` gives null and the lambda keeps returning null,
            // so the wait goes on until header 7 is loaded.
            var header = await app.WaitFor(() => Items(list)?.OfType<InventoryHeader>().FirstOrDefault(h => h.Number == 7), "inventory 7");
            // Taps through the `cvData` list's template, on the main thread, because the
            // template's views are UI elements.
            await app.OnMain(() => Tap(list.FindByName<CollectionView>("cvData"), header));
            return await app.WaitForPage<InventoryPage>();
        }

        /// <summary>
        /// Covers a scan with a typed quantity under a comma-decimal culture, and then an edit of
        /// an existing count.
        /// </summary>
        [Fact]
        public async Task InventoryScanIsQueuedLocallyAndSyncedToTheServer()
        {
            await using var app = await ProgramHarness.StartAsync();
            var page = await OpenInventory7(app);

            // Counted with the quantity typed beside the scan field, on a device set to Romanian.
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            // With ro-RO the decimal separator is a comma. The test checks that 2.5 still reaches
            // the server as 2.5 and not as 25 or 2.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ro-RO");
            JToken line;
            try
            {
                // The quantity is set on the reader before the scan, so the scanned line takes 2.5
                // rather than a single unit.
                await app.OnMain(() => page.FindByName<BarCodeReader>("editEAN").Quantity = 2.5);
                await app.Scan("5940000000042");
                // Polls the first inventory's lines on the server until one carries the scanned
                // barcode.
                line = await app.WaitFor(() => app.Data["Inventare"][0]["Lines"].FirstOrDefault(l => (string)l["BarCode"] == "5940000000042"), "the scan on the server");
            }
            finally
            {
                // Restored in `finally` so a failed scan does not leave ro-RO as the default for
                // later tests in the same process.
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
            // The asserts run after the culture is restored. `Valid` is true because this barcode
            // belongs to a known article.
            Assert.Equal(2.5m, (decimal)line["Quantity"]);
            Assert.True((bool)line["Valid"]);
            Assert.Equal("Suc portocale 1L", await app.OnMain(() => page.Items[0].ArticleName));

            // Counted 6 set to 8: the difference is queued and synced.
            await app.OnMain(() => Tap(page.FindByName<CollectionView>("cvData"), page.Items.First(i => i.BarCode == "5940000000011")));
            // Tapping a line opens a numeric editor that holds the line's count.
            var input = await app.WaitForPage<NumericInput>();
            await app.OnMain(() => input.Value = 8);
            await app.Press("Bine");
            // The server's first line goes from 6 to 8, that is, 6 plus the queued difference of
            // 2.
            await app.WaitFor(() => (decimal)app.Data["Inventare"][0]["Lines"][0]["Quantity"] == 8, "the edited count on the server");
        }

        /// <summary>
        /// An unknown barcode opens an article picker, and the choice ties the barcode to that
        /// article.
        /// </summary>
        [Fact]
        public async Task UnknownInventoryBarcodeIsLinkedToThePickedArticle()
        {
            await using var app = await ProgramHarness.StartAsync();
            await OpenInventory7(app);
            await app.Scan("5949999999999");
            var picker = await app.WaitForPage<ArticoleLiteDialog>();
            // Narrows the picker's list so that the article with `Cod` 5 is among the items to
            // pick.
            await app.OnMain(() => picker.SearchText = "Transport");
            await app.Pick<WMArticolBaseInfo>(a => a.Cod == 5);

            // Unlike a known barcode, this line is stored with `Valid` false, but it still points
            // at the picked article.
            var line = await app.WaitFor(() => app.Data["Inventare"][0]["Lines"].FirstOrDefault(l => (string)l["BarCode"] == "5949999999999"), "the scan on the server");
            Assert.Equal(5, (int)line["FKeyArticle"]);
            Assert.False((bool)line["Valid"]);
            // The server also saves the barcode as `CodExtern` on the fifth article of its list.
            Assert.Equal("5949999999999", (string)app.Data["Articole"][4]["CodExtern"]);
        }

        /// <summary>
        /// Counts a reception by scans, sends it twice and then finalizes it, checking the server's
        /// items, the stock and the stage.
        /// </summary>
        [Fact]
        public async Task ReceptionCountIsSentAndTheReceptionFinished()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await app.Press("Receptii");
            var list = await app.WaitForPage<ReceptionsPage>();
            // The documents list stays empty until a warehouse is picked, so `DEP` is chosen
            // first.
            await app.Press("Selectați o gestiune");
            await app.Pick<WMGestiune>(g => g.Simbol == "DEP");
            var doc = await app.WaitFor(() => Items(list)?.OfType<DocumentReceptionViewModel>().FirstOrDefault(d => d.CodIntrare == 1), "reception 1");
            // The command is run directly instead of tapping the row.
            await app.OnMain(() => doc.OpenCommand.Execute(null));
            var page = await app.WaitForPage<ReceptionPage>();

            await app.Scan("5940000000035");
            // A plain article: one scan adds one unit to the line with `CodIntr1` 1.
            await app.WaitFor(() => Items(page).OfType<ReceptionItemViewModel>().First(i => i.CodIntr1 == 1).Quantity == 1, "the scanned line counted");
            // A lot-tracked article: its lot is scanned in the serial editor.
            await app.Scan("5940000000059");
            // The lot-tracked scan opens the serial editor instead of counting at once.
            await app.WaitForPage<ReceptionItemSerialPage>();
            await app.Scan("7001");
            // Saved twice: the first save closes the serial editor back to the item page, and the
            // second closes the item page.
            await app.Press("Salveaza");
            await app.WaitForPage<ReceptionItemPage>();
            await app.Press("Salveaza");
            await app.WaitFor(() => Items(page).OfType<ReceptionItemViewModel>().First(i => i.CodIntr1 == 2).Quantity == 1, "the lot counted");
            // Closing with counts not sent asks first; Renunță keeps the reception open.
            await app.Press(Fonts.Close);
            await app.Press("Renunță");
            // `Assert.Same` proves the reception stayed open as the same page instance, not a
            // newly opened one.
            Assert.Same(page, await app.WaitForPage<ReceptionPage>());
            await app.Press("Trimite in Mentor");
            // Confirms the send, after which the app returns to the receptions list.
            await app.Press("Bine");
            await app.WaitForPage<ReceptionsPage>();

            // Keeps a token over the sent items. It is read again after the second send, so both
            // checks compare the same lines.
            var lines = app.Data["Receptii"][0]["Receptions"][0]["Items"];
            Assert.Equal(1m, (decimal)lines[0]["Quantity"]);
            Assert.Equal("7001", (string)lines[1]["Serials"].Single()["Serial"]);
            // After the first send, the stock of the second article under key "1" is 49.
            Assert.Equal(49m, (decimal)app.Data["Articole"][1]["Stoc"]["1"]);

            // Reopened from the list read again, the lot shows its count; sent again, the count and the stock stay.
            var sent = doc;
            // `sent` holds the old view model, so only a new instance from the reloaded list ends
            // the wait.
            doc = await app.WaitFor(() => Items(list)?.OfType<DocumentReceptionViewModel>().FirstOrDefault(d => d.CodIntrare == 1 && d != sent), "reception 1 read again");
            await app.OnMain(() => doc.OpenCommand.Execute(null));
            page = await app.WaitForPage<ReceptionPage>();
            // The lot's count of 1 is read back from the server into the reopened page.
            Assert.Equal(1m, await app.OnMain(() => Items(page).OfType<ReceptionItemViewModel>().First(i => i.CodIntr1 == 2).Serials.Single().Quantity));
            await app.Press("Trimite in Mentor");
            await app.Press("Bine");
            await app.WaitForPage<ReceptionsPage>();
            // A second send of the same counts leaves the line at 1 and the stock at 49, so
            // nothing is added twice.
            Assert.Equal((1m, 49m), ((decimal)lines[1]["Quantity"], (decimal)app.Data["Articole"][1]["Stoc"]["1"]));

            doc = await app.WaitFor(() => Items(list)?.OfType<DocumentReceptionViewModel>().FirstOrDefault(d => d.CodIntrare == 1), "reception 1 again");
            // Finalizing needs a confirmation, after which the reception's `StadiuWMS` on the
            // server becomes 4.
            await app.OnMain(() => doc.FinalizeCommand.Execute(null));
            await app.Press("Bine");
            Assert.Equal(4, (int)app.Data["Receptii"][0]["StadiuWMS"]);
        }

        /// <summary>
        /// Creates a hand-over note from production order 32, sends it, and then opens it read-only
        /// from the list.
        /// </summary>
        [Fact]
        public async Task HandOverNoteFromAProductionOrderIsSentOnDa()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await app.Press("Note de predare");
            // The list's view model is kept so that its add, search and select commands can be run
            // later.
            var notes = (NoteDePredareViewModel)(await app.WaitForPage<NoteDePredareView>()).BindingContext;
            await app.OnMain(() => notes.AddCommand.Execute(null));
            var search = await app.WaitForPage<SearchInternalProdOrderDialog>();
            await app.OnMain(() => search.SearchText = "32");
            // Only the order numbered 32 is picked, after the search narrows the dialog to it.
            await app.Pick<WMComandaInternaProductieHeader>(c => c.NumarDocument == 32);
            var page = await app.WaitForPage<AddNotaDepredareView>();
            var note = (AddNotaDePredareViewModel)page.BindingContext;

            await app.OnMain(() => note.SelectGestiuneCommand.Execute(null));
            // Running the command sets the note's warehouse to `PROD` without any pick in the
            // test.
            await app.WaitFor(() => note.SimbolGestiune == "PROD", "the production warehouse");
            await app.Scan("5940000000059");
            // The scanned article becomes the note's only item, with a quantity of 1.
            await app.WaitFor(() => note.Items.Single().Cantitate == 1, "the scanned quantity");
            await app.OnMain(() => note.OnMenuCommand.Execute(null));
            // Answering `Da` to the menu's question sends the note and returns to the notes list.
            await app.Press("Da");
            await app.WaitForPage<NoteDePredareView>();

            // The note just sent is the last entry in the server's list of notes.
            var sent = (JObject)app.Data["NoteDePredare"].Last;
            Assert.Equal(1m, (decimal)sent["Items"].Single()["Cantitate"]);
            // Sending also sets `QuantityAccepted` on the first line of the second production
            // order on the server.
            Assert.Equal(1m, (decimal)app.Data["ComenziProductie"][1]["Linii"][0]["QuantityAccepted"]);

            // The new note, listed and opened read-only.
            await app.OnMain(() => notes.SearchCommand.Execute(null));
            // The listed header is matched by the number the server gave the note.
            var header = await app.WaitFor(() => notes.Items?.FirstOrDefault(h => h.Numar == (int)sent["NrDoc"]), "the new note listed");
            await app.OnMain(() => notes.OnItemSelectedCommand.Execute(header.Cod));
            var view = await app.WaitForPage<NotaDepredareReadOnlyView>();
            // `Items` is grouped, so the first `Single` takes the only group and the second takes
            // its only line.
            Assert.Equal(1m, ((NotaDePredareReadOnlyViewModel)view.BindingContext).Items.Single().Single().Cantitate);
        }
    }
}
