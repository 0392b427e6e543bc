/*
 * A dialog for editing one serial entry: its serial, quantity, production and expiration dates,
 * and observations. The constructor copies the old values into the public properties and fills the
 * controls. On Finalize, OnClosing validates the serial and quantity and only then copies the
 * control values back into the properties, so they change only after a successful save. Focus
 * handlers select each entry's whole text, and completing the serial entry moves focus to the
 * quantity.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RenteRio.Essentials;
using RenteRio.XamarinForms;
using RenteRio.InventoryMobile.Core;
using RenteRio.Mobitools.Services.Abstractions;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutDocumentItemSerialEditView : BaseMessageDialog
    {
        public DateTime? ProductionDate { get; private set; }
        public DateTime? ExpirationDate { get; private set; }
        public string Observations { get; private set; }
        public double Cantitate { get; private set; }
        public string Serial { get; private set; }

        public OutDocumentItemSerialEditView(string title, string oldSerial, double oldCantitate,
                                                bool canEditCantitate,
                                                DateTime? oldProductionDate,
                                                DateTime? oldExpirationDate,
                                                string oldObs)
              : base(DialogIcon.Question, (DialogButtonType.Finalize, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();

            CanGoBack = true;

            Cantitate = oldCantitate;
            Serial = oldSerial;
            ProductionDate = oldProductionDate;
            ExpirationDate = oldExpirationDate;
            Observations = oldObs;

            Title = title;

            // Formatted to two decimals, so 12.345 shows as "12.35"; if saved unedited, the
            // original value is kept.
            txtCantitate.Text = Cantitate.ToString("0.00");
            // Hiding the quantity section does not skip validation: the unchanged text maps back
            // to the old quantity, so an old quantity of zero or less still blocks saving.
            skCantitate.IsVisible = canEditCantitate;

            txtSerie.Text = Serial;
            txtObs.Text = oldObs;
            dpExpiration.NullableDate = ExpirationDate;
            dpProduction.NullableDate = ProductionDate;
        }

        protected async override Task<bool> OnClosing(DialogButtonType result)
        {
            if(result == DialogButtonType.Finalize)
            {
                // Returning false keeps the dialog open after the error, so the user can correct
                // the serial.
                if (string.IsNullOrWhiteSpace(txtSerie.Text))
                {
                    await ErrorDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!",
                                    "Serie invalidă!", false, "Renunță", "Reîncearcă");
                    
                    return false;
                }


                // If the text cannot be parsed, newCantitate stays 0 and falls into the
                // missing-quantity warning below. Parsing uses the current culture.
                double.TryParse(txtCantitate.Text, out var newCantitate);
                // This compares exact strings, so retyping "12.35" over an original 12.345 still
                // restores 12.345.
                if (txtCantitate.Text == Cantitate.ToString("0.00"))
                    newCantitate = Cantitate;
                if (newCantitate <= 0)
                {
                    await WarningDialog.Show(Xamarin.Forms.Application.Current.MainPage.Navigation, "Atenție!", "Lipsă cantitate");
                    return false;
                }

                // These assignments run only after both checks pass, so Cancel or a failed check
                // leaves every property at its old value.
                Cantitate = newCantitate;
                Serial = txtSerie.Text;
                ProductionDate = dpProduction.NullableDate;
                ExpirationDate = dpExpiration.NullableDate;
                Observations = txtObs.Text;
            }

            return await base.OnClosing(result);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // With an existing serial, the quantity is most likely what needs editing, so it gets
            // focus first.
            if(!String.IsNullOrEmpty(Serial))
                txtCantitate.Focus();
            else txtSerie.Focus();
        }


        private void txtCantitate_Completed(object sender, EventArgs e)
        {
            // Pressing Completed on the quantity entry requests the Finalize result, the same as
            // the save button.
            SetResult(DialogButtonType.Finalize);
        }

        private void txtCantitate_Focused(object sender, FocusEventArgs e)
        {
            txtCantitate.CursorPosition = 0;
            // Selecting all text lets typing replace the value. A null Text gives a selection
            // length of 0.
            txtCantitate.SelectionLength = txtCantitate.Text?.Length ?? 0;
        }

        protected override void OnDisappearing()
        {
            // Both entries give up focus before the base class handles the page disappearing.
            txtSerie?.Unfocus();
            txtCantitate?.Unfocus();

            base.OnDisappearing();
        }

        private void txtSerie_Completed(object sender, EventArgs e)
        {
            txtCantitate.Focus();
        }

        private void txtSerie_Focused(object sender, FocusEventArgs e)
        {
            txtSerie.CursorPosition = 0;
            txtSerie.SelectionLength = txtSerie.Text?.Length ?? 0;
        }

        private void DeleteExpiration_Clicked(object sender, EventArgs e)
        {
            // The null is copied into ExpirationDate on a successful save.
            dpExpiration.NullableDate = null;
        }

        private void DeleteProduction_Clicked(object sender, EventArgs e)
        {
            dpProduction.NullableDate = null;
        }
    }
}
