/*
 * Looks up stock details for an article, either from a scanned or typed barcode or from an article
 * picked in a search dialog, and can filter the lookup by a gestiune that is stored in Preferences
 * for each company code. Every lookup goes through GetInfoArticol, which calls the REST API,
 * groups the rows by article code with GroupedItems and binds the groups to cvData. Buttons on
 * each group change its class or statistical class through DataSource and then repeat the lookup
 * by that group's external code. RefreshSettingGestiune loads IdGestiune from Preferences in the
 * constructor and after each gestiune change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.UI.Views;
using RenteRio.Essentials;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using Xamarin.Forms.Shapes;
using Xamarin.Essentials;
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoArticlePage : BaseContentPage, IBarcodeScanner
    {
        #region Constructor
        /// <summary>
        /// A value of 0 or less sends no CodGestiune, so the lookup covers every gestiune.
        /// </summary>
        int IdGestiune { get; set; }
        public InfoArticlePage()
        {
            InitializeComponent();
            // Field initializers run before the constructor body, so both setting names exist
            // here, and InitializeComponent has already created btnGestiune.
            RefreshSettingGestiune();
        }

        /// <summary>
        /// The key includes the current company code, so each company remembers its own gestiune.
        /// It is built once per page instance.
        /// </summary>
        string LastIdGestiuneSettingName = string.Format("InfoStocLastIdGestiune{0}", DataSource.Instance.CurrentWMFirma.Cod);
        string LastNameGestiuneSettingName = string.Format("InfoStocLastNameGestiune{0}", DataSource.Instance.CurrentWMFirma.Cod);


        /// <summary>
        /// Two callers use this: the scan path passes a barcode with a null code, and the search
        /// path passes "" with an article code. Either one is enough to run the lookup.
        /// </summary>
        async Task GetInfoArticol(string barcode, int? codArticol)
        {
            if (!string.IsNullOrWhiteSpace(barcode.Trim()) || codArticol.HasValue)
            {
                var api = Core.RestAPI.MobileRestApi.Instance;
                // The barcode goes in CodExtern, and name and internal code stay empty, so only
                // the barcode or CodArticol and the gestiune narrow the search.
                var infoArticlePrm = new InfoArticleParam
                {
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Denumire = string.Empty,
                    CodIntern = string.Empty,
                    CodExtern = barcode,
                    CodArticol = codArticol,
                    CodGestiune = IdGestiune <= 0 ? (int?)null : IdGestiune,
                    CodClient = null
                };
                var infoArticle = await api.ArticoleDetaliate(infoArticlePrm);
                // Grouping and binding happen before the success check. When Articole is null,
                // GroupedItems returns null, which clears the list and makes the status show 0
                // records.
                var grouped = GroupedItems(infoArticle.Articole);

                cvData.ItemsSource = grouped;
                statusBar.RightText = string.Format("{0} records", grouped?.Count ?? 0);

                // Dialogs appear only after the list and count are updated, whether the lookup
                // failed or found nothing.
                if (!infoArticle.Success)
                {
                    await ErrorDialog.Show(this.Navigation, "Eroare citire cod EAN!", infoArticle.ErrorMessage, false, "Renunță", "Reîncearcă");
                }
                else if (infoArticle.Articole == null || infoArticle.Articole.Count() == 0)
                {
                    // On a lookup by article code the barcode is "", so the message shows no
                    // identifier.
                    await InformationDialog.Show(this.Navigation, "Atenție!", string.Format("Articolul {0} nu a fost găsit", barcode), "Bine");
                }
            }
        }
        /// <summary>
        /// Builds one group per distinct Cod, in the order each code first appears. The header
        /// fields come from that code's row with the latest DataAchizitie, and all of its rows,
        /// newest first, become the group's children. For example, three rows for code 5 with
        /// acquisition order 1, 3, 2 give a header from row 3 and children 3, 2, 1.
        /// </summary>
        public List<GroupedWMArticolDetaliat> GroupedItems(List<WMArticolDetaliat> items)
        {
            if (items == null) return null;

            var grouped = new List<GroupedWMArticolDetaliat>();
            // Each distinct code rescans the whole list, so the work grows with rows times
            // distinct codes.
            foreach (var c in items.Select(x => x.Cod).Distinct())
            {
                var l = items.Where(x => x.Cod == c).OrderByDescending(x => x.DataAchizitie).ToList();
                // This is never null, because c was taken from items, so at least one row matches.
                var i = l.FirstOrDefault();
                grouped.Add(new GroupedWMArticolDetaliat(i.Cod, i.Denumire, i.CodIntern, i.CodExtern, i.TVA,
                    i.PretVanzare, i.PretTVA, i.UM, i.DenumireClasa, i.SimbolClasa, i.DenumireClasaStatistica,
                    i.SimbolClasaStat, i.Gestiune, i.SimbolGestiune, i.TipContabil, i.Serviciu, i.Emulare, l));
            }

            return grouped;
        }

        #endregion Constructor

        #region IBarcodeScanner Implementation

        /// <summary>
        /// Scanner input is handed to the editEAN control, which raises BarcodeScanned and so
        /// reaches editEAN_BarcodeScanned.
        /// </summary>
        public void BarcodeFinishScan(string text)
        {
            editEAN.ReadBarcode(text);
        }

        public void BarcodeScanning(bool value)
        {
            editEAN.Scanning = value;
        }

        public bool IsScanEnabled()
        {
            return editEAN.ScanEnabled;
        }

        #endregion IBarcodeScanner Implementation

        #region Xaml Events Implementation

        /// <summary>
        /// IsBusy is reset in finally, so a failed or cancelled search still releases the busy
        /// state.
        /// </summary>
        private async void editEAN_OnSearchClick(object sender, EventArgs e)
        {
            try
            {
                this.IsBusy = true;
                ArticoleLiteDialog dlgArtLite = new ArticoleLiteDialog();
                if (await dlgArtLite.Show(this.Navigation, true) == DialogButtonType.OK)
                {
                    if (dlgArtLite.SelectedItem is WMArticolBaseInfo artLite)
                    {
                        // The empty barcode makes the lookup rely only on the selected article's
                        // code.
                        await GetInfoArticol("", artLite.Cod);
                    }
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

        private async void btnEditStatistic_Clicked(object sender, EventArgs e)
        {
            try
            {
                this.IsBusy = true;
                var api = Core.RestAPI.MobileRestApi.Instance;
                // The sender is the button inside a group template, so its BindingContext is the
                // group it acts on.
                var item = (sender as Button).BindingContext as GroupedWMArticolDetaliat;

                var classes = await api.GetClaseStatisticeArticole(DataSource.Instance.CurrentWMFirma.Cod);
                if (!classes.Success)
                {
                    await ErrorDialog.Show(this.Navigation, "Eroare!",
                        classes.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                // The group's current statistical class name is passed with the list of classes.
                var dlg = new ClaseStatisticeArticoleDialog(classes.ClaseArticole.ToList(), item.DenumireClasaStatistica);
                if (await dlg.Show(this.Navigation, true) == DialogButtonType.OK && dlg.SelectedItem != null)
                {
                    var edit = await DataSource.Instance.ModificaClasaStatisticaArticol(item.Cod, dlg.SelectedItem.Cod);

                    if (!edit.Success)
                    {
                        await ErrorDialog.Show(this.Navigation, "Eroare!",
                            edit.ErrorMessage, false, "Renunță", "Reîncearcă");
                        return;
                    }

                    // Re-running the lookup by the group's external code shows the changed class,
                    // using the gestiune filter in force now.
                    await GetInfoArticol(item.CodExtern, null);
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

        private async void btnEditClass_Clicked(object sender, EventArgs e)
        {
            try
            {
                var api = Core.RestAPI.MobileRestApi.Instance;
                var item = (sender as Button).BindingContext as GroupedWMArticolDetaliat;

                var classes = await api.GetClaseArticole(DataSource.Instance.CurrentWMFirma.Cod);
                if (!classes.Success)
                {
                    await ErrorDialog.Show(this.Navigation, "Eroare!",
                        classes.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                // The group's current class name is passed with the list of classes.
                var dlg = new ClaseArticoleDialog(classes.ClaseArticole.ToList(), item.DenumireClasa);
                if (await dlg.Show(this.Navigation, true) == DialogButtonType.OK && dlg.SelectedItem != null)
                {
                    var edit = await DataSource.Instance.ModificaClasaArticol(item.Cod, dlg.SelectedItem.Cod);

                    if (!edit.Success)
                    {
                        await ErrorDialog.Show(this.Navigation, "Eroare!",
                            edit.ErrorMessage, false, "Renunță", "Reîncearcă");
                        return;
                    }

                    // Reloads by the group's external code so the list reflects the new class.
                    await GetInfoArticol(item.CodExtern, null);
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

        private async void btnInfo_Clicked(object sender, EventArgs e)
        {
            // The whole group, with its per-acquisition rows, is passed to the detail page, and
            // the page is pushed without animation.
            await Navigation.PushAsync(new ArticolDetaliatPage((GroupedWMArticolDetaliat)((Button)sender).BindingContext), false);
        }

        private async void btnGestiune_Clicked(object sender, EventArgs e)
        {
            try
            {
                this.IsBusy = true;
                var api = Core.RestAPI.MobileRestApi.Instance;
                var gestiuni = await api.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);
                if (!gestiuni.Success)
                {
                    await ErrorDialog.Show(this.Navigation, "Eroare!",
                        gestiuni.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return;
                }
                // The current IdGestiune is passed along with the list and the title.
                var dlg = new GestiuniDialog(gestiuni.Gestiuni, IdGestiune, "Selectați Gestiunea");
                if (await dlg.Show(this.Navigation, true) == DialogButtonType.OK && dlg.SelectedItem != null)
                {
                    var item = dlg.SelectedItem as WMGestiune;
                    // When SelectedItem is not a WMGestiune, this stores 0 and an empty name,
                    // which RefreshSettingGestiune treats as "Toate".
                    Preferences.Set(LastIdGestiuneSettingName, item?.Cod ?? 0);
                    Preferences.Set(LastNameGestiuneSettingName, item?.Denumire ?? string.Empty);
                    // No new lookup runs here. The new filter takes effect on the next scan or
                    // search.
                    RefreshSettingGestiune();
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

        /// <summary>
        /// Reads the stored id first, because the button label depends on it. An id of 0, the
        /// default when nothing is stored, means no filter.
        /// </summary>
        void RefreshSettingGestiune()
        {
            this.IdGestiune = Preferences.Get(LastIdGestiuneSettingName, 0);
            if (this.IdGestiune == 0)
            {
                btnGestiune.Text = "Gestiune: Toate";
                return;
            }
            // The stored name is shown, with "Toate" as the fallback when no name was stored.
            btnGestiune.Text = "Gestiune: " + Preferences.Get(LastNameGestiuneSettingName, "Toate");
        }

        #endregion Xaml Events Implementation
    }
}
