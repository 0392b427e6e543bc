/*
 * Exercises the library's dialog, scanner and printing controls through their public surface. Each
 * test builds a control, drives it as a user would by setting text or running a button command,
 * then checks the awaited result or the recorded output. Forms is initialized in the constructor
 * before any control is built. Two small subclasses supply the work for the progress dialog and
 * the data for the picker dialog. The printing test formats receipt bytes, then sends them to a
 * loopback port with no listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.DependencyService;
using RenteRio.XamarinForms.Printing;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    public class XamarinFormsLibraryTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the IsInitialized check keeps Forms.Init
        /// from running more than once in the process.
        /// </summary>
        public XamarinFormsLibraryTests()
        {
            if (!Forms.IsInitialized)
                Forms.Init(new Android.App.Activity(), null);
        }

        [Fact]
        public async Task NumericInputKeepsTheDialogOpenUntilTheTextIsANumber()
        {
            var page = new ContentPage();
            var input = new NumericInput(DialogIcon.Number, "Cantitate", 2);
            var shown = input.Show(page.Navigation);
            // The entry is reached by walking the dialog's layout: Frame, then StackLayout, its
            // second child ContentView, then that view's content. Any change to the dialog's
            // layout breaks this cast chain.
            var entry = (Entry)((ContentView)((StackLayout)((Frame)input.Content).Content).Children[1]).Content;

            entry.Text = "abc";
            // Running the first button while the text is not a number must leave the task returned
            // by Show unfinished.
            input.Buttons[0].Command.Execute(null);
            Assert.False(shown.IsCompleted);

            entry.Text = "7.5";
            // Completing the entry with "7.5" closes the dialog with OK, and Value holds the
            // parsed 7.5.
            entry.SendCompleted();
            Assert.Equal(DialogButtonType.OK, await shown);
            Assert.Equal(7.5, input.Value);
        }

        class FlakyLoad : BaseProgressDialog
        {
            public int Runs;
            public FlakyLoad() : base(Fonts.Download) { }
            /// <summary>
            /// The first call throws and later calls succeed, so Runs counts attempts: run 1 fails
            /// and run 2 completes.
            /// </summary>
            protected override Task<DoResult> Do() => ++Runs == 1 ? throw new Exception("Server indisponibil") : Task.FromResult(new DoResult());
        }

        [Fact]
        public async Task ProgressDialogShowsTheErrorAndRetryRunsTheWorkAgain()
        {
            var page = new ContentPage();
            var load = new FlakyLoad();
            var shown = load.Show(page.Navigation);

            // After the failure, the exception message becomes the dialog text and the buttons
            // become retry and cancel.
            Assert.Equal("Server indisponibil", load.Text);
            Assert.Equal(new[] { "Reîncearcă", "Renunță" }, load.Buttons.Select(b => b.Text));
            // Retry runs Do again, so Runs becomes 2 and the dialog finishes with OK.
            load.Buttons[0].Command.Execute(null);

            Assert.Equal(DialogButtonType.OK, await shown);
            Assert.Equal(2, load.Runs);
        }

        class NamesDialog : BasePickerDialog
        {
            readonly List<string> _names = new List<string> { "Depozit", "Magazin", "Depozit central" };

            public NamesDialog() : base(DialogIcon.Select, "Gestiuni")
            {
                // An empty search fills the list with every name, since every string contains the
                // empty string.
                OnSearch("");
            }

            public override void OnSearch(string text)
            {
                // Both sides are upper-cased, so matching ignores case: "depozit" keeps "Depozit"
                // and "Depozit central" and drops "Magazin".
                ItemsSource = _names.Where(x => x.ToUpper().Contains(text.ToUpper())).ToList();
            }
        }

        [Fact]
        public async Task PickerDialogSearchNarrowsItsItemsAndOkReturnsTheChoice()
        {
            var page = new ContentPage();
            var picker = new NamesDialog();
            var shown = picker.Show(page.Navigation);

            // The test expects setting SearchText to call OnSearch and replace ItemsSource.
            picker.SearchText = "depozit";
            Assert.Equal(new[] { "Depozit", "Depozit central" }, picker.ItemsSource.Cast<string>());

            picker.SelectedItem = "Depozit central";
            picker.Buttons[0].Command.Execute(null);
            Assert.Equal(DialogButtonType.OK, await shown);
            Assert.Equal("Depozit central", picker.SelectedItem);
        }

        [Fact]
        public void BarCodeReaderRaisesScannedCommandWithTheTypedCodeAndQuantity()
        {
            var scans = new List<BarCodeReader.BarcodeScannedArgs>();
            var reader = new BarCodeReader
            {
                BarcodeScannedCommand = new Command<BarCodeReader.BarcodeScannedArgs>(scans.Add),
                CanChangeQuantity = true,
                DefaultQuantity = 1
            };
            // entries[0] is the barcode field and entries[1] the quantity field, by their order in
            // the reader's StackLayout.
            var entries = ((StackLayout)reader.Content).Children.OfType<Entry>().ToList();

            entries[1].Text = "3";
            entries[0].Text = "5941234567890";
            entries[0].SendCompleted();

            var scan = Assert.Single(scans);
            Assert.Equal(("5941234567890", 3d), (scan.Barcode, scan.Quantity));
            // After a scan, the code field is cleared and Quantity returns to DefaultQuantity, 1.
            Assert.Equal(("", 1d), (entries[0].Text, reader.Quantity));

            // With scanning disabled, ReadBarcode records nothing, so scans still holds one item.
            reader.ScanEnabled = false;
            reader.ReadBarcode("123");
            Assert.Single(scans);
        }

        [Fact]
        public async Task PrintingHelperFormatsEscPosLinesAndReportsAnOfflinePrinter()
        {
            // Starting and stopping a listener on port 0 yields a loopback port that has no
            // listener, so the later connection should fail.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            var config = new PrinterConfiguration
            {
                Connection = ConnectionType.Network,
                Driver = PrintDrivers.EscPos,
                IPAddress = "127.0.0.1",
                Port = ((IPEndPoint)closed.LocalEndpoint).Port,
                PageWidth = PageWidth.M80mm
            };
            var lines = new List<PrintingLine> { new PrintingLine("Factura 12", 2) { IsBold = true }, new PrintingLine(new string('x', 60), 2) };

            var text = System.Text.Encoding.Latin1.GetString(PrintingHelper.Format(config, lines, 2));
            // Splitting on ESC @, the ESC/POS initialize command, and subtracting one counts its
            // occurrences, which must be two here.
            Assert.Equal(2, text.Split("\u001B@").Length - 1);
            Assert.Contains("\u001BE\u0001\u001DB\0Factura 12\n", text);
            // At 80 mm this output holds 48 characters per line, so the 60-character line wraps
            // into lines of 48 and 12.
            Assert.Contains(new string('x', 48) + "\n" + new string('x', 12) + "\n", text);

            var offline = await PrintingHelper.Print(config, lines, 1, false);
            // An unreachable printer is expected to come back as a result with Success false
            // rather than as an exception.
            Assert.False(offline.Success);
        }
    }
}
