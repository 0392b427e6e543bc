/*
 * Builds a scanner activity off a device by running its OnCreate through Instrumentation and
 * initialising Essentials and Forms with it. It then shows a page whose scanner callbacks feed a
 * BarCodeReader, simulates a scan on the first scan device, and checks that the code reaches the
 * reader's command exactly once and that scanning is off afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.App;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using RenteRio.XamarinForms.MultiTarget.Platforms;
using Xamarin.Forms;
using Xunit;

namespace InventoryMobile.Tests
{
    /// <summary>
    /// The Android side (RenteRio.XamarinForms.MultiTarget): Zebra scans reach the page on screen. Activities and the current
    /// activity are process-wide, so tests that create one share this collection.
    /// </summary>
    [Collection("Android activity")]
    public class MultiTargetTests
    {
        class ScanActivity : ZebraActivity { }

        /// <summary>
        /// A scanning page as the UI writes them: the scanner's calls go to its BarCodeReader.
        /// </summary>
        class ScanPage : ContentPage, IBarcodeScanner
        {
            public readonly BarCodeReader Reader = new BarCodeReader();
            public ScanPage() { Content = Reader; }
            public void BarcodeScanning(bool value) => Reader.Scanning = value;
            public void BarcodeFinishScan(string text) => Reader.ReadBarcode(text);
            public bool IsScanEnabled() => Reader.ScanEnabled;
        }

        /// <summary>
        /// Polls every 10 ms for up to 5 s, then asserts the condition once more, so a timeout
        /// fails the test instead of letting it pass.
        /// </summary>
        static void Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        [Fact]
        public void ZebraScanHandsTheCodeToTheShownPagesReader()
        {
            var activity = new ScanActivity();
            // Runs OnCreate as the system would, before Platform.Init and Forms.Init take the
            // activity.
            new Instrumentation().CallActivityOnCreate(activity, null);
            Xamarin.Essentials.Platform.Init(activity, null);
            Forms.Init(activity, null);
            var page = new ScanPage();
            var scans = new List<string>();
            // The list is locked because the scan callback can run while the test thread polls the
            // list's count.
            page.Reader.BarcodeScannedCommand = new Command<BarCodeReader.BarcodeScannedArgs>(a => { lock (scans) scans.Add(a.Barcode); });
            activity.Initialize(new Xamarin.Forms.Application { MainPage = page });

            // Scan devices appear only after initialisation, so the test waits for at least one
            // before activating the first.
            Until(() => API.ScanDevices?.Count > 0);
            API.ActivateScanDevice(API.ScanDevices[0]);
            var scanner = activity.BarcodeManager.GetDevice(activity.ScannerList[0]);
            Assert.True(scanner.SimulateScan("5941234567890"));
            Until(() => scans.Count == 1);

            Assert.Equal(new[] { "5941234567890" }, scans);
            // Once the code has been delivered, the reader is no longer in scanning mode.
            Assert.False(page.Reader.Scanning);
        }
    }
}
