/*
 * Runs the app's startup sequence inside a progress dialog. It checks that a server address is
 * configured, builds the authentication, company-settings and barcode services, tests the server
 * connection and checks for a newer version. It then initializes the local database, loads the
 * database connections, selects one, registers the device and activates the saved scanner. Early
 * exits return DoResult(null) after showing a message, some failures throw exceptions, and a full
 * run returns DoResult() with Progress at 1.
 */
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Mobitools.Services;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.MainService.Responses;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.Core.DataManager;
using Xamarin.Essentials;
using RenteRio.XamarinForms.MultiTarget;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.Mobitools.ApiClient.Abstractions;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    public class InitializeDialog : BaseProgressDialog
    {

        /// <summary>
        /// Passes the download glyph to the base dialog and sets only the dialog texts; the Abort
        /// and Cancel buttons share the same label.
        /// </summary>
        public InitializeDialog() : base(Fonts.Download)
        {
            Title = "Inițializare aplicație";
            RetryButtonText = "Reîncearcă";
            AbortButtonText = "Renunță";
            CancelButtonText = "Renunță";

            ErrorTitleText = "Eroare inițializare aplicație";
        }

        protected override async Task<DoResult> Do()
        {
            using var initializationTime = new ExecutionTimeMeasurement("Inițializare aplicație");
            {
                Title = "Conexiune în curs...";
                Text = "";

                // DeviceId is written to the session context before SetServices receives that
                // context, so anything using the context afterwards sees it.
                App.SessionContext.DeviceId = RenteRio.XamarinForms.DependencyService.Hardware.DeviceId;

                MobileRestApi.Instance.SetServices(App.PreferencesService, App.SessionContext);

                // SetServices runs before HostAddress is read. With no host, no services are
                // created and no request is made; the user sees an error offering the Configurări
                // button.
                if (string.IsNullOrWhiteSpace(MobileRestApi.Instance.HostAddress))
                {
                    ShowMessage(DialogIcon.Error, Color.Black, "Lipsă server", "", new DialogButton[] { (DialogButtonType.Configurari, "Configurări") });

                    return new DoResult(null);
                }
                else
                {
                    MobileRestApi.Instance.Initialize();
                    // Each service gets its own HTTP client with a 30-second timeout and is stored
                    // on App. They are created before the connection test, so they exist on App
                    // even when the test fails.
                    App.AuthenticationService = new AuthenticationService(MobileRestApi.Instance.HttpMainService(TimeSpan.FromSeconds(30)), App.SessionContext);
                    App.SettingsFirmaService = new SettingsFirmaSettings(MobileRestApi.Instance.HttpMainService(TimeSpan.FromSeconds(30)));
                    App.BarcodeDecoderService = new BarcodeDecoderService(RenteRio.Diagnostics.XF.Diagnostics.Instance, MobileRestApi.Instance.HttpBarcodeService(TimeSpan.FromSeconds(30)), new BarcodeDecoder.BarcodeDecoderEngine());



                    var x = await MobileRestApi.Instance.Test();

                    // A failed connection test is reported through RaiseError with a Configurări
                    // button rather than thrown, and startup stops.
                    if (!x.Success)
                    {
                        RaiseError(x.ErrorMessage, new DialogButton[] { (DialogButtonType.Configurari, "Configurări") });

                        return new DoResult(null);
                    }


                    Progress = 0.35;

                    SetDialogIcon(DialogIcon.NetworkPing);
                    Title = "Verificare versiune nouă...";

                    CheckVersionResponse checkVersionResponse = await MobileRestApi.Instance.CheckVersion();

                    // Unlike the connection test, a failed version check throws.
                    if (!checkVersionResponse.Success)
                    {
                        throw new Exception(checkVersionResponse.ErrorMessage);
                    }

                    // A non-empty UpdatePath means a newer version exists. Whether the user
                    // declines or downloads, initialization stops here and never reaches the
                    // database steps.
                    if (!string.IsNullOrWhiteSpace(checkVersionResponse.UpdatePath))
                    {
                        var dlgRequestMessage = await QuestionDialog.Show(Navigation, "Versiune nouă disponibilă", "Actualizez aplicația?");

                        if(dlgRequestMessage == DialogButtonType.Cancel)
                        {

                            RaiseError(x.ErrorMessage, new DialogButton[] { (DialogButtonType.Configurari, "Configurări") });
                            return new DoResult(null);
                        }
                        
                        // The @Host and @Port placeholders in the update path are replaced with
                        // the configured host and with HostPort minus one.
                        await new DownloadNewVersionDialog(checkVersionResponse.UpdatePath.Replace("@Host", MobileRestApi.Instance.HostAddress).Replace("@Port", (MobileRestApi.Instance.HostPort - 1).ToString())).Show(Navigation);

                        return new DoResult(null);
                    }
                    





                    Progress = 0.6;

                    Title = "Inițializare baze de date locală";

                    {
                        // This call is synchronous, unlike the other data steps; a non-success
                        // status throws with its ReasonPhrase.
                        var x1 = RenteRio.InventoryMobile.Core.DataManager.DataSource.Instance.InizializeLocalDB(App.AuthenticationService);

                        if (!x1.IsSuccessStatusCode)
                        {
                            throw new Exception(x1.ReasonPhrase);
                        }
                    }

                    Progress = 0.7;

                    SetDialogIcon(DialogIcon.DatabaseConnection);

                    Title = "Citire date ...";
                    Text = "";

                    using var dataTime = new ExecutionTimeMeasurement("Citire date");
                    {
                        Text = "Citire conexiuni";

                        {
                            var x2 = await RenteRio.InventoryMobile.Core.DataManager.DataSource.Instance.GetConnections();
                            if (!x2.IsSuccessStatusCode)
                            {
                                throw new Exception(x2.ReasonPhrase);
                            }

                        }

                        // Picks the connection whose identifier matches the one saved under
                        // LastDatabaseConnection. If none is saved or none matches, the first
                        // loaded connection is used, so only an empty list throws.
                        var lastDatabaseConnectionIdentifier = Preferences.Get("LastDatabaseConnection", string.Empty);

                        Core.Contracts.Connection currentDatabaseConnection =
                            DataSource.Instance.DatabaseConnections.Where(x => x.ConnectionIdentifier == lastDatabaseConnectionIdentifier).FirstOrDefault()
                            ?? DataSource.Instance.DatabaseConnections.FirstOrDefault();

                        if (currentDatabaseConnection == null)
                        {
                            throw new Exception("Nu este disponibilă nici o conexiune bază de date");
                        }

                        DataSource.Instance.SetDatabaseConnection(currentDatabaseConnection);

                        Text = "Înregistrare dispositiv";

                        // Registration runs after a database connection is set and uses
                        // App.TerminalName.
                        var registerDeviceResponse = await MobileRestApi.Instance.RegisterDevice(App.TerminalName);

                        if (!registerDeviceResponse.Success)
                        {
                            throw new Exception(registerDeviceResponse.ErrorMessage);
                        }



                    }

                    // Activates the scanner saved under the SelectedScanner preference.
                    RenteRio.XamarinForms.MultiTarget.API.ActivateScanDevice(Preferences.Get("SelectedScanner", ""));

                    Progress = 1;

                    // DoResult with no argument marks success, as opposed to DoResult(null) on the
                    // early exits.
                    return new DoResult();
                }
            }
        }

    }
}
