// Printing and cashing jobs from the program's start (printer settings, labels,
// cashing), printing to a network printer on a loopback port, or to a paired Bluetooth printer
// whose address is such a port.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Bluetooth;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.InventoryMobile.UI.ViewModels.Cashing;
using RenteRio.InventoryMobile.UI.ViewModels.ListareEtichete;
using RenteRio.InventoryMobile.UI.Views.Articles;
using RenteRio.InventoryMobile.UI.Views.Cashing;
using RenteRio.InventoryMobile.UI.Views.Deliveries;
using RenteRio.InventoryMobile.UI.Views.Iesiri;
using RenteRio.InventoryMobile.UI.Views.ListareEtichete;
using RenteRio.InventoryMobile.UI.Views.MainPage;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Printing;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// The collection name puts this class with every other class that uses the same name, and
    /// xUnit runs the tests of one collection one after another rather than alongside each other.
    /// </summary>
    [Collection("Android activity")]
    public class JobsPrintingCashingTests
    {
        /// <summary>Opens a printer's settings page from the Options tab and points it at the printer listener, or with a device name at that paired Bluetooth device the page lists.</summary>
        static async Task SetPrinter<TPage>(ProgramHarness app, string tile, ProgramHarness.Printer printer, string device = null) where TPage : Page
        {
            // Each press is followed by a wait for the page it should open, so the next press is
            // made on that page.
            await app.Press("Imprimante");
            await app.WaitForPage<PrintersSettingsMenuView>();
            await app.Press(tile);
            var page = await app.WaitForPage<TPage>();
            // The page's controls are read and changed inside OnMain, so all UI state is touched
            // from the main thread.
            await app.OnMain(() =>
            {
                // Descendants flattens the page's element tree, and the controls are then taken by
                // position: pickers[2] is the connection type, pickers[1] the list of paired
                // devices, entries[0] the address and entries[1] the port. Reordering the page's
                // controls breaks these indexes.
                var views = ((IElementController)page).Descendants().ToList();
                var pickers = views.OfType<Picker>().ToList();
                // With no device name this picks Network and fills in the address; with a name it
                // picks Bluetooth and selects that name, and Single throws unless the list holds
                // the name exactly once.
                pickers[2].SelectedItem = device == null ? ConnectionType.Network : ConnectionType.Bluetooth;
                if (device == null)
                {
                    var entries = views.OfType<Entry>().ToList();
                    entries[0].Text = "127.0.0.1";
                    entries[1].Text = printer.Port.ToString();
                }
                else
                    pickers[1].SelectedItem = pickers[1].ItemsSource.Cast<string>().Single(d => d == device);
            });
        }

        /// <summary>The one document the printer received (the printing side may report before the printer has read it all).</summary>
        static Task<string> Printed(ProgramHarness app, ProgramHarness.Printer printer)
            => app.WaitFor(() => printer.Documents.SingleOrDefault(), "printed document");

        /// <summary>The thermal ("") or label ("LabelPrinter") printer's saved settings: the printer listener.</summary>
        static void SaveNetworkPrinter(string prefix, ProgramHarness.Printer printer)
        {
            // The thermal printer's keys carry no prefix except the connection type. With prefix
            // "" the keys are PrinterConnectionType, IPAddress and Port; with "LabelPrinter" they
            // are LabelPrinterConnectionType, LabelPrinterIPAddress and LabelPrinterPort.
            Preferences.Set((prefix == "" ? "Printer" : prefix) + "ConnectionType", (int)ConnectionType.Network);
            Preferences.Set(prefix + "IPAddress", "127.0.0.1");
            Preferences.Set(prefix + "Port", printer.Port);
        }

        [Fact]
        public async Task The_thermal_printer_set_to_a_network_printer_prints_its_test_page_and_is_kept()
        {
            // Using declarations are disposed in reverse order, so the app shuts down before the
            // printer listener closes.
            using var printer = new ProgramHarness.Printer();
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await SetPrinter<SettingThermalPrinterPage>(app, "Imprimantă termică", printer);

            await app.Press("Imprimă pagină de test");
            // The dialog title shows the send has finished. Printed then waits until exactly one
            // document has arrived, because SingleOrDefault gives null while nothing has come in.
            await app.WaitFor(() => App.GetDisplayedPage() is MessageDialog m && m.Title == "Imprimare pagină de test", "test page sent");
            Assert.Contains("Hello World I am a printing sample", await Printed(app, printer));
            // The dialog is closed before saving, and the save is awaited through the stored port
            // because it can finish after the press.
            await app.Press("Bine");
            await app.Press("Salvează");
            await app.WaitFor(() => Preferences.Get("Port", 0) == printer.Port, "saved port");
            Assert.Equal((int)ConnectionType.Network, Preferences.Get("PrinterConnectionType", -1));
        }

        [Fact]
        public async Task The_thermal_printer_set_to_a_paired_Bluetooth_printer_is_kept_and_prints_its_test_page()
        {
            using var printer = new ProgramHarness.Printer();
            // The variable lists a paired device named BT-Printer whose address is the loopback
            // listener. It is set before StartAsync so the running app sees the device, and it is
            // cleared in finally so later tests see no paired device.
            Environment.SetEnvironmentVariable(BluetoothAdapter.DevicesVariable, $"BT-Printer=127.0.0.1:{printer.Port}");
            try
            {
                await using var app = await ProgramHarness.StartAsync();
                await app.LoginAsync("admin", "1234");
                await SetPrinter<SettingThermalPrinterPage>(app, "Imprimantă termică", printer, "BT-Printer");

                // Here the settings are saved before the test page is printed, the reverse of the
                // network test. The saved printer is found by its device name under PrinterName.
                await app.Press("Salvează");
                await app.WaitFor(() => Preferences.Get("PrinterName", "") == "BT-Printer", "saved printer");
                Assert.Equal((int)ConnectionType.Bluetooth, Preferences.Get("PrinterConnectionType", -1));
                await app.Press("Imprimă pagină de test");
                await app.WaitFor(() => App.GetDisplayedPage() is MessageDialog m && m.Title == "Imprimare pagină de test", "test page sent");
                Assert.Contains("Hello World I am a printing sample", await Printed(app, printer));
            }
            finally
            {
                Environment.SetEnvironmentVariable(BluetoothAdapter.DevicesVariable, null);
            }
        }

        [Fact]
        public async Task The_label_printer_set_to_a_network_printer_prints_the_servers_test_label_and_is_kept()
        {
            using var printer = new ProgramHarness.Printer();
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await SetPrinter<SettingLabePrinterPage>(app, "Imprimantă etichete", printer);

            // The test label goes to the printer as edited, before it is saved.
            await app.Press("Imprimă pagină de test");
            await app.WaitFor(() => App.GetDisplayedPage() is MessageDialog m && m.Title == "Imprimare pagină de test", "test label sent");
            // Equal rather than Contains, so the whole document must match, including each
            // newline-terminated line.
            Assert.Equal("PP 20,20:PT \"Pagina de test\"\nPF\n", await Printed(app, printer));
            await app.Press("Bine");
            await app.Press("Salvează");
            await app.WaitFor(() => Preferences.Get("LabelPrinterPort", 0) == printer.Port, "saved port");
        }

        [Fact]
        public async Task A_scanned_article_gets_its_shipping_label_printed_and_marked_printed_on_the_server()
        {
            using var printer = new ProgramHarness.Printer();
            await using var app = await ProgramHarness.StartAsync();
            // The driver and the printer are stored before login, and Preferences reads the file
            // on each call, so the app picks up the new values. The asserted label starts with
            // ^XA, which opens a ZPL format.
            Preferences.Set("LabelPrinterDriver", (int)LabelPrintDrivers.Zpl);
            SaveNetworkPrinter("LabelPrinter", printer);
            await app.LoginAsync("admin", "1234");
            await app.Press("Listare etichete");
            await app.Press("Etichete livrare");
            await app.WaitForPage<DeliveriesLabelPrintingView>();

            await app.Scan("5940000000011");
            // A label counts as printed once the server's Etichete record has a PrinterInfo value,
            // and it is that record's LabelType which is then checked.
            var label = await app.WaitFor(() => app.Data["Etichete"].FirstOrDefault(e => (string)e["PrinterInfo"] != null), "label marked printed");
            // StartsWith ends at "Colet 1/", so nothing after that point in the label is checked.
            Assert.StartsWith("^XA^FO20,20^A0N,30,30^FDBistro Central SRL^FS^FO20,60^FD5940000000011 Apa plata 2L^FS^FO20,100^FDColet 1/", await Printed(app, printer));
            Assert.Equal(1, (int)label["LabelType"]);
        }
        [Fact]
        public async Task A_scanned_articles_codes_are_listed_its_label_prints_and_another_code_becomes_the_implicit_one()
        {
            using var printer = new ProgramHarness.Printer();
            await using var app = await ProgramHarness.StartAsync();
            // No label driver is set in this test, so only the article's name and code are looked
            // for in the label.
            SaveNetworkPrinter("LabelPrinter", printer);
            await app.LoginAsync("admin", "1234");
            await app.Press("Listare etichete");
            await app.Press("Etichete articole");
            await app.WaitForPage<SearchArticleView>();
            await app.Press("Extern");
            await app.Scan("5940000000011");
            var codes = (ListareEticheteViewModel)(await app.WaitForPage<ListareEticheteView>()).BindingContext;
            // The article has two external codes, and the list fills in after the page has
            // appeared.
            await app.WaitFor(() => codes.Coduri.Count == 2, "the article's external codes");

            // The print command is run directly with the first listed code as its parameter.
            await app.OnMain(() => codes.PrintCommand.Execute(codes.Coduri[0]));
            var label = await Printed(app, printer);
            Assert.Contains("Apa plata 2L", label);
            Assert.Contains("5940000000011", label);
            // The swiped rows' buttons: another code made implicit, then deleted.
            var page = App.GetDisplayedPage();
            // The left button makes the second code the implicit one. The server then has
            // 5940000000028 as CodExtern, and the former implicit code appears exactly once in
            // CoduriExterne.
            await app.OnMain(() => PressSwipeButton(page, codes.Coduri[1], left: true));
            await app.WaitFor(() => (string)app.Data["Articole"][0]["CodExtern"] == "5940000000028", "the new implicit code on the server");
            Assert.Equal(new[] { "5940000000011" }, app.Data["Articole"][0]["CoduriExterne"].Select(c => (string)c)); // the old one, once
            await app.WaitFor(() => codes.Coduri.Count == 2 && codes.Coduri.Single(c => c.Implicit).Cod == "5940000000028", "the codes listed again");
            // The right button deletes the old code, and "Da" confirms the deletion. The server's
            // list of other codes is then empty while the implicit code stays.
            await app.OnMain(() => PressSwipeButton(page, codes.Coduri.First(c => c.Cod == "5940000000011"), left: false));
            await app.Press("Da");
            await app.WaitFor(() => !app.Data["Articole"][0]["CoduriExterne"].Any(), "the code deleted on the server");
            Assert.Equal("5940000000028", (string)app.Data["Articole"][0]["CodExtern"]);
        }

        /// <summary>Swipes a list row open and presses the button on its left or right, the row made by the list's template as the list shows it.</summary>
        static void PressSwipeButton(Page page, object item, bool left)
        {
            // The row is built fresh from the list's template rather than taken from the screen.
            // Adding it as the list's logical child gives it the same place in the element tree
            // that a shown row has, and bindings that look up that tree rely on this.
            var list = ((IElementController)page).Descendants().OfType<CollectionView>().Single();
            var row = (SwipeableCollectionItemView)list.ItemTemplate.CreateContent();
            list.AddLogicalChild(row);
            // The binding context is set after the row is parented, so the buttons bind to the
            // given item. Single throws if that side holds no button or more than one.
            row.BindingContext = item;
            ((IButtonController)(left ? row.LeftChildren : row.RightChildren).OfType<Button>().Single()).SendClicked();
        }

        /// <summary>Incasari on the SFA tab, a new cashing for Bistro Central (partner 1) with its unpaid invoices, then Incasează: the amount dialog.</summary>
        static async Task<(CashingsViewModel, MetodaDePlataIncasareView)> CashBistro(ProgramHarness app, decimal owed)
        {
            await app.LoginAsync("admin", "1234");
            await app.Press("Incasari");
            var cashings = (CashingsViewModel)(await app.WaitForPage<CashingsView>()).BindingContext;
            await app.OnMain(() => cashings.AddNewRecordCommand.Execute(null));
            var search = await app.WaitForPage<SearchParteneriPage>();
            await app.OnMain(() => search.SearchText = "bistro");
            // Typing "bistro" narrows the partner search, and Pick chooses the partner with code
            // 1.
            await app.Pick<WMPartener>(p => p.Cod == 1);
            var client = (IncasarePlataClientViewModel)(await app.WaitForPage<IncasarePlataClientView>()).BindingContext;
            // The wait succeeds only when the client's total equals owed. With unchanged data that
            // is 133.42. With invoice 0 set to 7000 it is 7057.12, which is 57.12 more, the same
            // 57.12 that is left of 133.42 after FCT 1001's 76.30.
            await app.WaitFor(() => client.TotalIncasare == owed, "the client's unpaid invoices");
            await app.Press("Incasează");
            return (cashings, await app.WaitForPage<MetodaDePlataIncasareView>());
        }

        [Fact]
        public async Task Cashing_a_clients_invoices_settles_them_on_the_server_prints_the_receipt_and_lists_it()
        {
            using var printer = new ProgramHarness.Printer();
            await using var app = await ProgramHarness.StartAsync();
            SaveNetworkPrinter("", printer);
            var (cashings, _) = await CashBistro(app, 133.42m);

            await app.Press("Salvează");
            var receipt = await Printed(app, printer);
            Assert.Contains("CHITANTA CH 2", receipt);
            Assert.Contains("Bistro Central SRL", receipt);
            Assert.Contains("Factura:  FCT 1001, valoare:76.3000", receipt);
            // After saving, every invoice of partner 1 on the server must have a Sold of 0.
            Assert.All(app.Data["Facturi"].Where(f => (int)f["FKPartener"] == 1), f => Assert.Equal(0m, (decimal)f["Sold"]));
            await app.WaitFor(() => cashings.TotalCashings == 133.42, "the receipt in the cashings list");
            // The list has a single group, which holds the cashing the server already had together
            // with the new one.
            Assert.Equal(2, cashings.Items.Single().Count());
        }

        [Fact]
        public async Task Selecting_all_before_a_client_is_chosen_changes_nothing()
        {
            await using var app = await ProgramHarness.StartAsync();
            await app.LoginAsync("admin", "1234");
            await app.Press("Incasari");
            var cashings = (CashingsViewModel)(await app.WaitForPage<CashingsView>()).BindingContext;
            await app.OnMain(() => cashings.AddNewRecordCommand.Execute(null));
            await app.WaitForPage<SearchParteneriPage>();
            await app.Press("Renunță");
            var client = (IncasarePlataClientViewModel)(await app.WaitForPage<IncasarePlataClientView>()).BindingContext;

            // Pressing the select-all glyph with no client chosen must leave the list of items
            // null.
            await app.Press(Fonts.Selection);
            Assert.Null(client.Items);
        }

        [Fact]
        public async Task A_client_that_overpaid_is_paid_back_and_the_receipt_says_it_is_a_payment()
        {
            using var printer = new ProgramHarness.Printer();
            // The data callback changes the server's invoices before the app starts, so the client
            // owes -10 and the receipt is printed as a payment.
            await using var app = await ProgramHarness.StartAsync(data: d => { d["Facturi"][0]["Sold"] = -10; d["Facturi"][2]["Sold"] = 0; });
            SaveNetworkPrinter("", printer);
            await CashBistro(app, -10m);

            await app.Press("Salvează");
            Assert.Contains("Plata documentului:", await Printed(app, printer));
            Assert.Equal(0m, (decimal)app.Data["Facturi"][0]["Sold"]);
        }

        [Fact]
        public async Task Cash_over_5000_RON_from_a_company_is_refused_and_nothing_is_sent()
        {
            await using var app = await ProgramHarness.StartAsync(data: d => d["Facturi"][0]["Sold"] = 7000);
            var (_, amount) = await CashBistro(app, 7057.12m);
            // 5500 is above the 5000 RON limit. The server's Incasari still holds only the cashing
            // it started with, so nothing was sent.
            await app.OnMain(() => amount.Valoare = 5500);
            await app.Press("Salvează");

            var error = await app.WaitFor(() => App.GetDisplayedPage() as MessageDialog, "error dialog");
            Assert.Equal("Nu puteți încasa / plătii sume mai mari de 5000 RON", error.Message);
            Assert.Single(app.Data["Incasari"]);
        }
    }
}
