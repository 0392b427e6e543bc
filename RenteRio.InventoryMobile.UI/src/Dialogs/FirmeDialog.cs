/*
 * Lets the user pick a WinMENTOR company and one of its subunits in a dialog with save and cancel
 * buttons. When the dialog appears, it lists the companies held by DataSource.Instance and
 * preselects the current one. Each company selection clears the subunit list, fetches that
 * company's subunits and preselects the one whose Cod matches the current subunit. Saving is
 * refused until both lists have a selection, and callers read the choice through Firma and
 * Subunitatea.
 */
using System;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.WinMENTOR.Sdk.Entities.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using System.Threading.Tasks;
using System.Linq;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirmeDialog : BaseMessageDialog
    {
        /// <summary>
        /// Reads the live selection of the company list, so it reflects whatever is selected when
        /// it is read.
        /// </summary>
        public WMFirma Firma => (WMFirma)clViewFirme.SelectedItem;
        public WMSubunitate Subunitatea => (WMSubunitate)clViewSubunitate.SelectedItem;

        public FirmeDialog() : base(RenteRio.XamarinForms.Fonts.WinMentorIcon, new DialogButton[] { new DialogButton(DialogButtonType.Positive, "Salvează"), new DialogButton(DialogButtonType.Neutral, "Renunță") })
        {
            InitializeComponent();
            Title = "Firme WinMENTOR";
        }
        private async void clViewFirme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                IsBusy = true;
                // The subunit list is cleared before the null check, so deselecting a company also
                // leaves no stale subunits from the previous company.
                clViewSubunitate.SelectedItem = null;
                clViewSubunitate.ItemsSource = null;
                WMFirma firma = (WMFirma)clViewFirme.SelectedItem;
                if (firma == null)
                    return;

                var resp = await DataSource.Instance.GetSubunitati(firma.Cod);
                if (resp.IsSuccessStatusCode)
                {
                    // GetSubunitati fills DataSource.Instance.Subunitati, which is only bound
                    // after a successful response.
                    clViewSubunitate.ItemsSource = DataSource.Instance.Subunitati;

                    var subunitate = DataSource.Instance.Subunitati.Where(x => x.Cod == DataSource.Instance.CurrentSubunitate.Cod).FirstOrDefault();
                    if (subunitate != null)
                    {
                        clViewSubunitate.SelectedItem = subunitate;
                        clViewSubunitate.ScrollTo(subunitate, null, ScrollToPosition.MakeVisible, true);
                    }
                }
                else
                {
                    await ErrorDialog.Show(Navigation, "Eroare!", resp.ReasonPhrase);
                }

            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
            finally
            {
                // Runs on the early return for no company as well, so the busy state is always
                // reset.
                IsBusy = false;
            }
        }

        protected async override Task<bool> OnClosing(DialogButtonType result)
        {
            if (result == DialogButtonType.Positive)
            {
                // Only the positive button is validated. Returning false keeps the dialog open,
                // while the neutral button closes it without checks.
                if (clViewFirme.SelectedItem == null)
                {
                    await InformationDialog.Show(Navigation, "Atenție", "Selectați firma", "Bine");
                    return await Task.FromResult(false);
                }
                if (clViewSubunitate.SelectedItem == null)
                {
                    await InformationDialog.Show(Navigation, "Atenție", "Selectați subunitatea", "Bine");
                    return await Task.FromResult(false);
                }
            }
            return await base.OnClosing(result);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            clViewFirme.ItemsSource = DataSource.Instance.WMFirme;
            // Setting SelectedItem raises SelectionChanged, which loads this company's subunits.
            clViewFirme.SelectedItem = DataSource.Instance.CurrentWMFirma;
            clViewFirme.ScrollTo(DataSource.Instance.CurrentWMFirma, null, ScrollToPosition.MakeVisible, true);
        }
    }
}
