/*
 * Android activity that drives Zebra EMDK barcode scanners on top of BaseActivity's keyboard-style
 * scanning. OnCreate requests the EMDK manager, and EMDK then calls OnOpened, which takes the
 * BarcodeManager, listens for scanner connections and fills ScannerList. ActivateScanner enables
 * the scanner named by CurrentScannerFriendlyName and starts a read. Its Data events deliver
 * decoded strings, and its Status events rearm reads and toggle the page's scanning flag; page
 * calls go through RunOnUiThread to the IBarcodeScanner on the displayed page or its binding
 * context. Errors are raised through OnException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Symbol.XamarinEMDK;
using Symbol.XamarinEMDK.Barcode;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace RenteRio.XamarinForms.MultiTarget.Platforms
{
    public class ZebraActivity : BaseActivity, EMDKManager.IEMDKListener
    {
        private EMDKManager? emdkManager;
        public string? CurrentScannerFriendlyName { get; internal set; }
        /// <summary>
        /// Filled by EnumerateScanners; ActivateScanner looks up CurrentScannerFriendlyName in it.
        /// </summary>
        public IList<ScannerInfo>? ScannerList;
        /// <summary>
        /// Only tells whether requesting the EMDK manager threw; the manager itself arrives later
        /// through OnOpened.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public BarcodeManager? BarcodeManager { get; private set; }

        private Scanner? scanner;

        public event EventHandler<Exception>? OnException;

        protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            InitializeZebraManager();
        }

        private void InitializeZebraManager()
        {
            try
            {
                // This activity is passed as the listener, so the manager is delivered to OnOpened
                // rather than kept from this call.
                var emdkResults = EMDKManager.GetEMDKManager(Android.App.Application.Context, this);
                IsInitialized = true;
            }
            catch (Exception) // EMDK package is not installed
            {
                IsInitialized = false;
            }
        }


        /// <summary>
        /// Does nothing when ScannerList is null or no scanner has the current friendly name.
        /// Otherwise it releases any held scanner first, so only one is held, and it relies on
        /// OnOpened having set BarcodeManager.
        /// </summary>
        internal void ActivateScanner()
        {
            ScannerInfo? sif = ScannerList?.Where(x =>
                       x.FriendlyName == CurrentScannerFriendlyName)?.FirstOrDefault();
            if (sif is null)
            {
                return;
            }

            DiactivateScanner();

            scanner = BarcodeManager!.GetDevice(sif);


            scanner.Data += scanner_Data;
            scanner.Status += scanner_Status;

            try
            {
                // Read arms one asynchronous read, and scanner_Status rearms it each time the
                // scanner goes idle. On failure the error is reported and the handlers stay
                // attached.
                scanner.Enable();
                scanner.Read();
            }
            catch (ScannerException e)
            {
                OnException?.Invoke(this, e);
            }
        }

        /// <summary>
        /// The steps run in the order cancel, disable, detach, release. A ScannerException in one
        /// step is reported and the later steps still run. Nulling the field makes a second call a
        /// no-op.
        /// </summary>
        internal void DiactivateScanner()
        {
            if (scanner == null) return;

            try
            {
                scanner.CancelRead();
                scanner.Disable();
            }
            catch (ScannerException e)
            {
                OnException?.Invoke(this, e);
            }

            scanner.Data -= scanner_Data;
            scanner.Status -= scanner_Status;

            try
            {
                scanner.Release();
            }
            catch (ScannerException e)
            {
                OnException?.Invoke(this, e);
            }
            scanner = null;
        }

        /// <summary>
        /// EMDK listener callback for the manager closing: detaches the connection handler and
        /// releases the manager.
        /// </summary>
        public void OnClosed()
        {
            if (emdkManager != null)
            {
                if (BarcodeManager != null)
                {
                    BarcodeManager.Connection -= barcodeManager_Connection;
                    BarcodeManager = null;
                }

                emdkManager.Release();
                emdkManager = null;
            }
        }

        public void OnOpened(EMDKManager emdkManagerInstance)
        {
            emdkManager = emdkManagerInstance;

            try
            {
                // GetInstance returns a general feature object, cast here to BarcodeManager;
                // failures here and in enumerating scanners go to OnException.
                BarcodeManager = (BarcodeManager)emdkManager.GetInstance(EMDKManager.FEATURE_TYPE.Barcode);

                // Add connection listener
                if (BarcodeManager != null)
                {
                    BarcodeManager.Connection += barcodeManager_Connection;
                }

                EnumerateScanners();
            }
            catch (Exception e)
            {
                OnException?.Invoke(this, e);
                Console.WriteLine("Exception:" + e.StackTrace);
            }
        }

        /// <summary>
        /// Each decoded item in a successful result becomes its own BarcodeFinishScan call,
        /// provided the displayed page or its binding context is an enabled IBarcodeScanner.
        /// Clearing sb drops keys BaseActivity had buffered for a keyboard-style scan.
        /// </summary>
        private void scanner_Data(object? sender, Scanner.DataEventArgs e)
        {
            // Update UI with scanned barcode content
            ScanDataCollection? scanDataCollection = e.P0;
            if (scanDataCollection != null && scanDataCollection.Result == ScannerResults.Success)
            {
                var scanData = scanDataCollection.GetScanData();
                foreach (var data in scanData)
                {
                    var dataString = data.Data;

                    RunOnUiThread(() =>
                    {
                        IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
                        if (scanner == null) return;
                        if (scanner.IsScanEnabled())
                        {
                            sb.Clear();
                            scanner.BarcodeScanning(false);
                            scanner.BarcodeFinishScan(dataString!);
                        }
                    });
                }
            }
        }

        private void scanner_Status(object? sender, Scanner.StatusEventArgs e)
        {
            var statusData = e.P0;
            var state = statusData!.State;

            // On Idle it waits 100 ms and starts a new read unless one is pending, which keeps the
            // scanner armed. If DiactivateScanner has already nulled the scanner, that surfaces as
            // the caught NullReferenceException.
            if (state == StatusData.ScannerStates.Idle)
            {
                try
                {
                    try
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    catch (Exception ex)
                    {
                        OnException?.Invoke(this, ex);
                        Console.WriteLine(ex.StackTrace);
                    }

                    if (!scanner!.IsReadPending)
                    {
                        scanner.Read();
                    }

                }
                catch (ScannerException sx)
                {
                    OnException?.Invoke(this, sx);
                    Console.WriteLine(sx.StackTrace);
                }
                catch (NullReferenceException nx)
                {
                    OnException?.Invoke(this, nx);
                    Console.WriteLine(nx.StackTrace);
                }
            }
            // The remaining states only update the page's scanning flag: Scanning sets it, while
            // Waiting, Disabled and Error clear it.
            if (state == StatusData.ScannerStates.Waiting)
            {
                RunOnUiThread(() =>
                {
                    IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
                    if (scanner != null)
                        scanner.BarcodeScanning(false);
                });
            }
            if (state == StatusData.ScannerStates.Scanning)
            {
                RunOnUiThread(() =>
                {
                    IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
                    if (scanner != null)
                        scanner.BarcodeScanning(true);
                });
            }
            if (state == StatusData.ScannerStates.Disabled)
            {
                RunOnUiThread(() =>
                {
                    IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
                    if (scanner != null)
                        scanner.BarcodeScanning(false);
                });
            }
            if (state == StatusData.ScannerStates.Error)
            {
                RunOnUiThread(() =>
                {
                    IBarcodeScanner? scanner = GetDisplayedPage() as IBarcodeScanner ?? GetDisplayedPage()?.BindingContext as IBarcodeScanner;
                    if (scanner != null)
                        scanner.BarcodeScanning(false);
                });
            }
        }

        private void EnumerateScanners()
        {
            if (BarcodeManager != null)
            {
                int xmlIndex = 0;
                List<string> friendlyNameList = new List<string>();
                // ScannerList is replaced on every call with whatever SupportedDevicesInfo
                // reports.
                ScannerList = BarcodeManager.SupportedDevicesInfo;
                if ((ScannerList != null) && (ScannerList.Count > 0))
                {
                    foreach (var item in ScannerList)
                    {
                        friendlyNameList.Add(item.FriendlyName!);
                        xmlIndex++;
                    }
                }
                
                var dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, friendlyNameList);
                dataAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            }

        }

        private void barcodeManager_Connection(object? sender, BarcodeManager.ScannerConnectionEventArgs e)
        {
            var scannerInfo = e.P0;
            var connectionState = e.P1;
            string sConnStatus = connectionState!.ToString()!;
            string sScannerName = scannerInfo!.FriendlyName!;

            // Any scanner connecting restarts the one named by CurrentScannerFriendlyName, which
            // need not be the one that connected; any disconnect releases the held scanner.
            if (connectionState == BarcodeManager.ConnectionState.Connected)
            {
                DiactivateScanner();
                ActivateScanner();
            }
            if (connectionState == BarcodeManager.ConnectionState.Disconnected)
            {
                DiactivateScanner();
            }
        }
    }
}
