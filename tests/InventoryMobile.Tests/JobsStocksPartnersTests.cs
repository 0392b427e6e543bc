// The stock and partner jobs from the program's start: article info by barcode, advanced article
// info (stock by warehouse, article class changes) and client info with a new partner.
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Articles;
using RenteRio.InventoryMobile.UI.ViewModels.Partners;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// Each test logs in as admin through `Start` and opens one home-page tile, some after editing
    /// the seed data.
    /// </summary>
    [Collection("Android activity")]
    public class JobsStocksPartnersTests
    {
        /// <summary>
        /// The barcode of "Apa plata 2L", used by both the simple and the advanced info tests.
        /// </summary>
        const string Water = "5940000000011";

        [Fact]
        public async Task Scanning_an_article_shows_its_total_stock_and_price()
        {
            await using var app = await Start("Info articole");
            var page = await app.WaitForPage<InfoArticleLitePage>();
            await app.Scan(Water);

            // `Items` returns only once the list has data, and a single barcode yields exactly one
            // info entry.
            var info = (await Items(app, page)).Cast<WMInfoArticolViewModel>().Single();
            Assert.Equal(("Apa plata 2L", 144m, 6m), (info.Articol.Denumire, info.Stoc.Stocreal, info.Stoc.Rezervat));
            // Commas are turned into dots so the price text compares the same under any decimal
            // separator.
            Assert.Equal("3.50 Lei", await app.OnMain(() => info.DescPreturi.ToString().Replace(',', '.')));
        }

        [Fact]
        public async Task An_article_found_by_name_shows_its_info_and_an_unknown_barcode_says_so()
        {
            await using var app = await Start("Info articole");
            var page = await app.WaitForPage<InfoArticleLitePage>();
            await app.Press(Fonts.Search);
            var search = await app.WaitForPage<ArticoleLiteDialog>();
            await app.OnMain(() => search.SearchText = "lapte");
            // The article is picked by its internal code `LAP1`, after the search narrows the
            // list.
            await app.Pick<RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.WMArticolBaseInfo>(a => a.CodIntern == "LAP1");
            Assert.Equal(58m, (await Items(app, page)).Cast<WMInfoArticolViewModel>().Single().Stoc.Stocreal);

            await app.Scan("123");
            // A barcode that matches no article shows a message instead of list data.
            Assert.Equal("Articolul 123 nu a fost găsit", (await app.WaitForPage<MessageDialog>()).Message);
        }

        [Fact]
        public async Task Advanced_info_shows_stock_of_the_picked_warehouse_and_changes_the_statistical_class()
        {
            // The `MobileUseInfoArticleExtra` setting is set to 1 in the seed, and with it the
            // tile opens the advanced `InfoArticlePage`.
            await using var app = await Start("Info articol avansat", d => d["Settings"].First(s => (string)s["SettingName"] == "MobileUseInfoArticleExtra")["NumericValue"] = 1);
            var page = await app.WaitForPage<InfoArticlePage>();
            await app.Scan(Water);
            var all = (await Items(app, page)).Cast<GroupedWMArticolDetaliat>().Single();
            // Without a warehouse filter, the total stock of 144 and the reserved 6 match the
            // simple info page.
            Assert.Equal((144m, 6m, "Rulaj mare (A)"), (all.Stoc, all.Rezervat, all.DenumireClasaStatisticaExt));

            await app.Press("Gestiune: Toate");
            await app.Pick<WMGestiune>(g => g.Simbol == "MAG");
            // The button's text changes to the picked warehouse. The test waits for it so that the
            // next scan uses the filter.
            await app.WaitFor(() => ((IElementController)page).Descendants().OfType<Button>().Any(b => b.Text == "Gestiune: Magazin Turda"), "warehouse filter");
            await app.Scan(Water);
            // With the filter set to `MAG`, the same article shows 24 in stock.
            await app.WaitFor(() => (Cv(page).ItemsSource as IEnumerable)?.Cast<GroupedWMArticolDetaliat>().Single().Stoc == 24m, "stock of Magazin Turda");

            // The card as the list shows it; its statistical class edit button.
            await app.OnMain(() =>
            {
                // Builds the card from the list's template and binds it to the single item, so the
                // card's button acts on that article.
                var card = (View)Cv(page).ItemTemplate.CreateContent();
                card.BindingContext = (Cv(page).ItemsSource as IEnumerable).Cast<object>().Single();
                ((IButtonController)((IElementController)card).Descendants().OfType<Button>().Last()).SendClicked();
            });
            // Picking class `C` saves the change and refreshes the card.
            await app.Pick<WMClasaStatistica>(c => c.Simbol == "C");
            await app.WaitFor(() => (Cv(page).ItemsSource as IEnumerable)?.Cast<GroupedWMArticolDetaliat>().Single().DenumireClasaStatisticaExt == "Rulaj mic (C)", "new class shown");
            // On the server, the first article's `CodClasaStatistica` becomes 2.
            Assert.Equal(2, (int)app.Data["Articole"][0]["CodClasaStatistica"]);
        }

        [Fact]
        public async Task Client_info_shows_the_partner_found_by_name_with_its_addresses()
        {
            await using var app = await Start("Info client");
            // The tile opens the partner search directly.
            var search = await app.WaitForPage<SearchParteneriPage>();
            await app.OnMain(() => search.SearchText = "bistro");
            await app.Pick<WMPartener>(p => p.Cod == 1);

            var page = await app.WaitForPage<PartenerDetailPage>();
            Assert.Equal("RO3000001", ((PartenerDetailViewModel)page.BindingContext).Partener.CodFiscal);
            // The address label shows up once the partner's addresses are loaded, so the test
            // waits for it.
            await app.WaitFor(() => ((IElementController)page).Descendants().OfType<Label>().Any(l => l.Text == "Str. Memorandumului 3, Cluj-Napoca"), "address");
        }

        [Fact]
        public async Task A_blocked_partner_is_taken_only_when_the_user_confirms()
        {
            // The second partner in the seed is marked as blocked.
            await using var app = await Start("Info client", d => d["Parteneri"][1]["Blocat"] = true);
            var search = await app.WaitForPage<SearchParteneriPage>();
            await app.OnMain(() => search.SearchText = "market");
            // `Nu` refuses the blocked partner and `Da` accepts it. The same pick is repeated, and
            // each time the warning must appear again.
            foreach (var answer in new[] { "Nu", "Da" })
            {
                await app.Pick<WMPartener>(p => p.Cod == 2);
                Assert.Equal("Partener blocat!", (await app.WaitForPage<MessageDialog>()).Title);
                await app.Press(answer);
            }
            // Only after `Da` does the detail page open for the partner with `Cod` 2.
            Assert.Equal("Market Turda SRL", ((PartenerDetailViewModel)(await app.WaitForPage<PartenerDetailPage>()).BindingContext).Partener.Denumire);
        }

        [Fact]
        public async Task A_partner_added_while_picking_a_client_is_saved_and_becomes_the_client()
        {
            await using var app = await Start("Comenzi");
            await app.WaitForPage<OrdersPage>();
            // A new order starts by picking its client from the partner search.
            await app.Press(Fonts.CirclePlus);
            await app.WaitForPage<SearchParteneriPage>();
            await app.Press("Adaugă");
            var dlg = await app.WaitForPage<EditPartenerDialog>();
            await app.OnMain(() =>
            {
                // Fields are found by their placeholder text, and `Single` throws if a placeholder
                // is missing or repeated.
                var entries = ((IElementController)dlg).Descendants().OfType<Entry>().ToList();
                entries.Single(e => e.Placeholder == "Denumire").Text = "Nou Market SRL";
                entries.Single(e => e.Placeholder == "CUI/CNP").Text = "RO3000009";
                entries.Single(e => e.Placeholder == "Strada").Text = "Str. Zorilor";
                entries.Single(e => e.Placeholder == "Număr").Text = "12";
                ((IElementController)dlg).Descendants().OfType<ComboBox>().Single().Command.Execute(null);
            });
            // Running the locality combo box's command opens the locality search.
            var places = await app.WaitForPage<LocalitatiDialog>();
            await app.OnMain(() => places.SearchText = "tur");
            await app.Pick<WMLocalitate>(l => l.Denumire == "Turda");
            // After the pick, the dialog shows the locality with its county code in parentheses.
            await app.WaitFor(() => dlg.DescLocalitate == "Turda (CJ)", "locality");
            await app.Press("Salvează");

            // Saving the new partner takes it as the client and goes straight on to the order
            // page.
            await app.WaitForPage<OrderPage>();
            var p = app.Data["Parteneri"].Last;
            Assert.Equal(("Nou Market SRL", "RO3000009", "Turda"), ((string)p["Denumire"], (string)p["CodFiscal"], (string)p["Addresses"][0]["Localitate"]));
            // The new partner's server code is the client of the last order on the server.
            Assert.Equal((int)p["Cod"], (int)app.Data["Orders"].Last["IdClient"]);
            // The formatted address joins the street, the number and the locality.
            Assert.Equal("Str. Zorilor 12, Turda", dlg.Item.Addresses[0].AdresaFormatata); // as the partner page shows it
        }

        /// <summary>
        /// Starts the harness with optional seed edits, logs in as admin and presses the given
        /// tile. The caller owns the returned harness and disposes it.
        /// </summary>
        static async Task<ProgramHarness> Start(string tile, System.Action<Newtonsoft.Json.Linq.JObject> data = null)
        {
            var app = await ProgramHarness.StartAsync(data: data);
            await app.LoginAsync("admin", "1234");
            await app.Press(tile);
            return app;
        }

        /// <summary>
        /// Returns the first `CollectionView` under the page, and throws if there is none.
        /// </summary>
        static CollectionView Cv(Page page) => ((IElementController)page).Descendants().OfType<CollectionView>().First();

        /// <summary>
        /// Waits until the list has at least one item and returns it, so callers can take `Single`
        /// or `First` without seeing an empty list.
        /// </summary>
        static Task<IEnumerable> Items(ProgramHarness app, Page page) =>
            app.WaitFor(() => Cv(page).ItemsSource is IEnumerable e && e.Cast<object>().Any() ? e : null, "items");
    }
}
