/*
 * A modal dialog for editing one item: the caller passes the article name, unit, available
 * quantity and the item's previous quantity and SimbolGestiune, then reads Cantitate and
 * SimbolGestiune back after the dialog closes. On Save, OnClosing keeps the dialog open while the
 * symbol is empty, the text is not a number, or the number exceeds the limit. The symbol is chosen
 * in btnGestiune_Clicked, which loads the list for the current company through MobileRestApi and
 * shows a GestiuniDialog. Pressing Enter in the quantity field takes the same Save path.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturIesireItemEditView : BaseMessageDialog
    {
        /// <summary>
        /// Upper limit for the entered quantity. It includes the item's own previous quantity, so
        /// saving the same value again stays valid.
        /// </summary>
        private decimal _cantitateDisponibila;

        public decimal Cantitate { get; private set; }
        public string SimbolGestiune { get; private set; }

        public ReturIesireItemEditView
        (
            string articleName, string um,
            decimal cantitateDisponibila,
            decimal oldCantitate,
            string oldSimbolGestiune
        )
        : base(DialogIcon.Warning, (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();

            CanGoBack = true;
            SimbolGestiune = oldSimbolGestiune;
            Cantitate = oldCantitate;
            // "..." appears when there is no previous symbol, but SimbolGestiune stays blank, so
            // Save is refused until a symbol is chosen.
            btnGestiune.Text = (string.IsNullOrWhiteSpace(oldSimbolGestiune) ? "..." : oldSimbolGestiune);
            // Example: 5 available plus 3 already on this item gives 8, so the user may raise the
            // quantity up to 8.
            _cantitateDisponibila = cantitateDisponibila + oldCantitate;

            Title = articleName;
            lbUM.Text = um;
            // Formatted in the current culture, which matches the culture that TryParse uses in
            // OnClosing.
            txtCantitate.Text = Cantitate.ToString("0.00");
        }

        /// <summary>
        /// Returning false keeps the dialog open, and the base decides only after every check
        /// passes. Cancel and other results skip all validation.
        /// </summary>
        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            if (result == DialogButtonType.Save)
            {
                if (string.IsNullOrWhiteSpace(SimbolGestiune))
                {
                    await ErrorDialog.Show
                    (
                        Application.Current.MainPage.Navigation,
                        "Atenție!",
                        "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu",
                        false, "Renunță", "Reîncearcă"
                    );

                    return false;
                }

                // decimal.TryParse uses the current culture, so the decimal separator depends on
                // the device; text it cannot parse shows the warning dialog and keeps it open.
                if (!decimal.TryParse(txtCantitate.Text, out var cantitate))
                {
                    await WarningDialog.Show
                    (
                        Application.Current.MainPage.Navigation, "Atenție!",
                        "Cantitate invalidă"
                    );

                    return false;
                }

                Cantitate = cantitate;

                // A value equal to the limit passes. Only a strictly greater value is refused.
                if (Cantitate > _cantitateDisponibila)
                {
                    await WarningDialog.Show
                    (
                        Application.Current.MainPage.Navigation, "Atenție!",
                        string.Format("Cantitate mai mare decât cea disponibilă ({0})", _cantitateDisponibila)
                    );

                    return false;
                }
            }

            return await base.OnClosing(result);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            txtCantitate.Focus();
        }

        private void txtCantitate_Completed(object sender, EventArgs e)
        {
            // Enter in the quantity entry goes through OnClosing, the same as the Save button.
            SetResult(DialogButtonType.Save);
        }

        private void txtCantitate_Focused(object sender, FocusEventArgs e)
        {
            // Selects the whole text on focus, so typing replaces the old quantity instead of
            // appending to it.
            txtCantitate.CursorPosition = 0;
            txtCantitate.SelectionLength = txtCantitate.Text.Length;
        }

        protected override void OnDisappearing()
        {
            txtCantitate?.Unfocus();
            base.OnDisappearing();
        }

        private async void btnGestiune_Clicked(object sender, EventArgs e)
        {
            try
            {
                // The finally block clears IsBusy on every exit, including the early returns and
                // exceptions.
                IsBusy = true;

                var response = await MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod);

                if (!response.Success)
                {
                    await ErrorDialog.Show
                    (
                        Application.Current.MainPage.Navigation,
                        "Eroare!", response.ErrorMessage,
                        false, "Renunță", "Reîncearcă"
                    );

                    return;
                }

                int? selected = null;

                // Preselects the item whose Simbol matches the current one. With no match or no
                // current symbol, selected stays null.
                if (!string.IsNullOrWhiteSpace(SimbolGestiune))
                    selected = response.Gestiuni.Where(X => X.Simbol == SimbolGestiune).FirstOrDefault()?.Cod;

                var dlg = new GestiuniDialog(response.Gestiuni, selected, "Selectați Gestiunea");

                // Nothing changes unless the user confirms with Ok and an item is actually
                // selected.
                if ((await dlg.Show(Application.Current.MainPage.Navigation, true)) == DialogButtonType.Ok && dlg.SelectedItem != null)
                {
                    var gestiune = dlg.SelectedItem as WMGestiune;

                    // An item without a symbol is rejected, and the previous SimbolGestiune and
                    // button text are kept.
                    if (string.IsNullOrWhiteSpace(gestiune.Simbol))
                    {
                        await ErrorDialog.Show
                        (
                            Application.Current.MainPage.Navigation,
                            "Atenție!",
                            "Gestiunea selecționată nu are simbol!\nSimbol gestiune este obligatoriu",
                            false, "Renunță", "Reîncearcă"
                        );

                        return;
                    }

                    SimbolGestiune = gestiune.Simbol;
                    btnGestiune.Text = gestiune.Simbol;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the API call or the dialogs are passed to App.ExceptionHandler
                // instead of escaping this async void handler.
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
