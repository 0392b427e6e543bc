/*
 * A dialog for editing a pallet count and a note that holds box and crate counts. The constructor
 * fills three entry fields from the old values and splits the note at its comma to get the two
 * counts. When Save is pressed, OnClosing reads the fields back into Paleti and Observatii.
 * Completing an entry moves focus from pallets to boxes to crates, and focusing an entry selects
 * all of its text.
 */
using System;
using System.Threading.Tasks;
using RenteRio.Essentials;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.MultiTarget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TalnorioDeliveryPaletiObsDialog : BaseMessageDialog
    {
        public TalnorioDeliveryPaletiObsDialog(decimal oldPaleti, string oldObs)
            : base(DialogIcon.Warning,
                    (DialogButtonType.Positive, "Salvează"),
                    (DialogButtonType.Negative, "Renunță"))
        {
            InitializeComponent();

            CanGoBack = true;
            Paleti = oldPaleti;
            txtPaleti.Text = oldPaleti.ToString();
            Observatii = oldObs;

            // Any exception while reading the old note is swallowed, including the one from
            // calling Length on a null split result, so the box and crate fields keep whatever
            // text the XAML gives them.
            try
            {
                // The note is read in the shape OnClosing writes, for example "12 cutii, 3
                // navete.", which splits into exactly two parts; any other shape leaves both count
                // fields untouched.
                var values = Observatii?.Split(',');
                if (values.Length == 2)
                {
                    txtCutii.Text = values[0].ExtractNumber().ToString();
                    txtNavete.Text = values[1].ExtractNumber().ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        public string Observatii { get; private set; }
        public decimal Paleti { get; private set; }


        protected override async Task<bool> OnClosing(DialogButtonType result)
        {
            // Only Save copies the fields into the properties. Cancel keeps the constructor's
            // values.
            if (result == DialogButtonType.Positive)
            {
                Paleti = (decimal)txtPaleti.Text.ToDouble();
                // The note is rebuilt in the shape the constructor parses, so the dialog can read
                // it again next time.
                Observatii = txtCutii.Text + " cutii, " + txtNavete.Text + " navete.";
            }

            return await base.OnClosing(result);
        }

        protected override void OnAppearing()
        {
            txtPaleti.Focus();
        }
       
        /// <summary>
        /// Pressing Completed moves focus to the next entry.
        /// </summary>
        private void txtPaleti_Completed(object sender, EventArgs e)
        {
            txtCutii.Focus();
        }

        private void txtPaleti_Focused(object sender, FocusEventArgs e)
        {
            // Selecting the whole text on focus lets typing replace the old value, and a null text
            // gives a zero-length selection.
            txtPaleti.CursorPosition = 0;
            txtPaleti.SelectionLength = txtPaleti.Text?.Length ?? 0;
        }

        private void txtCantitate_Completed(object sender, EventArgs e)
        {
            SetResult(DialogButtonType.Positive);
        }

        protected override void OnDisappearing()
        {
            // Focus is dropped from all three entries before the base class handles the dialog
            // disappearing.
            txtPaleti?.Unfocus();
            txtCutii?.Unfocus();
            txtNavete?.Unfocus();

            base.OnDisappearing();
        }

        private void txtNavete_Focused(object sender, FocusEventArgs e)
        {
            txtNavete.CursorPosition = 0;
            txtNavete.SelectionLength = txtNavete.Text?.Length ?? 0;
        }

        private void txtNavete_Completed(object sender, EventArgs e)
        {

        }

        private void txtCutii_Focused(object sender, FocusEventArgs e)
        {
            txtCutii.CursorPosition = 0;
            txtCutii.SelectionLength = txtCutii.Text?.Length ?? 0;
        }

        private void txtCutii_Completed(object sender, EventArgs e)
        {
            txtNavete.Focus();
        }
    }
}
