/*
 * Looks up article information either from a barcode read by the editEAN control or from an
 * article picked in a lookup dialog, and lists the matching records with their count in the status
 * bar. Both entry handlers set IsBusy, run the same GetInfoArticol query, send any exception to
 * App.ExceptionHandler, and clear IsBusy afterwards. The scanner interface methods pass scanner
 * state and scanned text through to editEAN.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.ViewModels.Articles;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoArticleLitePage : BaseContentPage, IBarcodeScanner
    {
        public InfoArticleLitePage()
        {
            InitializeComponent();
        }
        private async Task GetInfoArticol(string barcode, int? codArticol)
        {
            // The picker path passes an empty barcode with a code, so the code alone lets the
            // query run. The scan path passes no code, so a blank barcode skips the query and
            // leaves the list unchanged.
            if (!string.IsNullOrWhiteSpace(barcode.Trim()) || codArticol.HasValue)
            {

                // The query is limited to the current company and subunit. Client and warehouse
                // are left null.
                var response = await MobileRestApi.Instance.InfoArticole(new InfoArticleParam()
                {
                    CodArticol = codArticol,
                    CodExtern = barcode,
                    CodClient = null,
                    CodGestiune = null,
                    Denumire = string.Empty,
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    CodIntern = string.Empty
                });
                // The list and count are set before Success is checked. A null result clears the
                // list, and the count then shows 0.
                cvData.ItemsSource = response.InfoArticole?.Select(x => new WMInfoArticolViewModel(x)).ToList();
                statusBar.RightText = $"{response.InfoArticole?.Count() ?? 0} înregistrări";
                if (!response.Success)
                {
                    // The button the user picks is not read.
                    await ErrorDialog.Show(Navigation, "Eroare citire cod EAN", response.ErrorMessage, false, "Renunță",
                        "Reîncearcă");
                }
                else if (response.InfoArticole == null || response.InfoArticole.Count() == 0)
                {
                    // Shown only for a successful response that has no rows.
                    await InformationDialog.Show(this.Navigation, "Atenție!", $"Articolul {barcode} nu a fost găsit","Bine");
                }
            }
        }
        public void BarcodeFinishScan(string text)
        {
            this.editEAN.ReadBarcode(text);
        }

        public void BarcodeScanning(bool value)
        {
            this.editEAN.Scanning = value;
        }

        public bool IsScanEnabled()
        {
            return editEAN.ScanEnabled;
        }
        private async void editEAN_OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                this.IsBusy = true;

                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                var dlgResult = await dlgArtLite.Show(Navigation, true);
                if (dlgResult == DialogButtonType.OK)
                {
                    // The picked item is looked up by its code alone.
                    var i = (WMArticolBaseInfo)dlgArtLite.SelectedItem;
                    await GetInfoArticol("", i.Cod);
                }

            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private async void editEAN_BarcodeScanned(object sender, string e)
        {
            try
            {
                this.IsBusy = true;


                await GetInfoArticol(e, null);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                this.IsBusy = false;
            }

        }
    }
}
