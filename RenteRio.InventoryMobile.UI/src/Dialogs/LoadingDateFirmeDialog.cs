/*
 * Loads the company-level data the app needs before work can start, in a fixed order of steps,
 * updating the dialog's Text and Progress as it goes. It first downloads the WinMentor company
 * list and selects the company saved under "LastFirmaWM", falling back to the first in the list.
 * It then downloads the sub-units for that company, selects the one saved under "LastSubunitate"
 * or the first, and loads settings for the selected pair. After that it initializes features,
 * refreshes thermal and label printer templates, and refreshes barcode profiles. Any unsuccessful
 * response throws, so none of the later steps run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.InventoryMobile.Core;
using RenteRio.InventoryMobile.Core.DataAccessLayer;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.UI.Views;
using RenteRio.Network;
using RenteRio.XamarinForms;
using Xamarin.Essentials;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    public class LoadingDateFirmeDialog : BaseProgressDialog
    {
        public LoadingDateFirmeDialog() : base(Fonts.Download)
        {
            Title = "Descărcare date";
            RetryButtonText = "Reîncearcă";
            AbortButtonText = "Renunță";
            CancelButtonText = "Renunță";
            ErrorTitleText = "Eroare descărcare date";
        }

        protected override async Task<DoResult> Do()
        {
            using (var executionTimeMeasurement = new ExecutionTimeMeasurement("Citesc firme WM"))
            {
                // Both start at -1 and are then overwritten from preferences, which also default
                // to -1.
                int lastCodFirmaWM = -1;
                int lascCodSubunitate = -1;

                {
                    Text = "Firme winmentor";

                    var resp = await DataSource.Instance.GetFirmeWinMentor();

                    if (!resp.IsSuccessStatusCode)
                        throw new Exception(resp.ReasonPhrase);

                    // When nothing is stored, -1 is used and matches a company only if one has
                    // that code; otherwise the first company is chosen.
                    lastCodFirmaWM = Preferences.Get("LastFirmaWM", -1);
                    await DataSource.Instance.SetWMFirma(DataSource.Instance.WMFirme.Where(x => x.Cod == lastCodFirmaWM).FirstOrDefault() ?? DataSource.Instance.WMFirme.FirstOrDefault());
                    Progress = 0.3;
                }

                {
                    Text = "Subunități";

                    // Depends on CurrentWMFirma, which the step above sets, so the two steps
                    // cannot be swapped.
                    var resp = await DataSource.Instance.GetSubunitati(DataSource.Instance.CurrentWMFirma.Cod);

                    if (!resp.IsSuccessStatusCode)
                        throw new Exception(resp.ReasonPhrase);

                    lascCodSubunitate = Preferences.Get("LastSubunitate", -1);
                    DataSource.Instance.SetWMSubunitate(DataSource.Instance.Subunitati.Where(x => x.Cod == lascCodSubunitate).FirstOrDefault() ?? DataSource.Instance.Subunitati.FirstOrDefault());
                    // Needs both the selected company and the selected sub-unit codes, so it must
                    // come after both selections.
                    await App.SettingsFirmaService.LoadSettings(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod);
                    Progress = 0.6;
                }       

                {
                    Text = "Features";

                    var response = await Features.Initialize();
                    if (!response.Success)
                        throw new Exception(response.ErrorMessage);

                    Progress = 0.8;
                }

                {
                    Text = "Print config";

                    // The thermal templates are refreshed before the label templates. If the label
                    // refresh fails, the step still throws, even though the thermal refresh
                    // already succeeded.
                    var response = await App.LocalPrintingService.RefreshThermalPrinterTemplates();
                    if (!response.Success)
                        throw new Exception(response.ErrorMessage);

                    response = await App.LocalPrintingService.RefreshLabelPrinterTemplates();
                    if (!response.Success)
                        throw new Exception(response.ErrorMessage);
                }

                {
                    Text = "Barcode profiles";

                    var response = await App.BarcodeDecoderService.RefreshDataAsync();
                    if (!response.Success)
                        throw new Exception(response.ErrorMessage);
                }

                // The print and barcode steps do not move Progress past 0.8, so it jumps straight
                // to 1 here.
                Progress = 1;
            }
            // Reaching this line means every step succeeded, because each failure leaves Do by
            // throwing.
            return new DoResult();
        }
    }
}
