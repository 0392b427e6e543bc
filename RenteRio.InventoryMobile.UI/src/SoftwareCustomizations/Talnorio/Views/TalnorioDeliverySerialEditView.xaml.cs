/*
 * A dialog for editing a delivery serial and quantity. The constructor splits a seven-character
 * serial into a six-character serial and a one-character lot, then fills the entries. Each edit of
 * the serial entry recomputes a production date and writes either the date or a marker text into a
 * label. On Save, closing checks that label, the lot and a positive quantity, and writes the
 * joined serial and the quantity back to the properties only if all three pass. Focus moves from
 * serial to lot to quantity.
 */
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO;
using RenteRio.InventoryMobile.UI.Views;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TalnorioDeliverySerialEditView : BaseMessageDialog
	{
		/// <summary>
		/// The label shows this text for an invalid serial, and OnClosing compares the label
		/// against it, so the label also holds the validity state.
		/// </summary>
		private const string SerieInvalida = "invalida";
		public decimal Cantitate { get; private set; }
		public string Serial { get; private set; }
		public string Lot { get; private set; }

		public TalnorioDeliverySerialEditView(string oldSerial, decimal oldCantitate)
			: base(DialogIcon.Question, (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
		{
			InitializeComponent();

			CanGoBack = true;

			Cantitate = oldCantitate;
			// For example, "240115A" gives Serial "240115" and Lot "A". Any other length leaves
			// both null, so OnAppearing focuses the serial entry.
			Serial = oldSerial?.Length == 7 ? oldSerial.Substring(0, 6) : null;
			Lot = oldSerial?.Length == 7 ? oldSerial.Substring(6, 1) : null;

			Title = "LOT";

			txtCantitate.Text = Cantitate.ToString("0.00");
			txtLOT.Text = Lot;
			txtSerie.Text = Serial;
		}

		protected override async Task<bool> OnClosing(DialogButtonType result)
		{
			if (result == DialogButtonType.Save)
			{
				if (lbDataProductie.Text == SerieInvalida)
				{
					await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Serie invalidă!\nFormat acceptat YYMMDD", false, "Renunță", "Reîncearcă");
					// Returning false keeps the dialog open so the user can correct the input.
					return false;
				}
				if (string.IsNullOrWhiteSpace(txtLOT.Text))
				{
					await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Lot invalid!\nFormat acceptat [A-Z]", false, "Renunță", "Reîncearcă");
					return false;
				}

				// Text that does not parse leaves cantitate at 0, which the check below rejects.
				decimal.TryParse(txtCantitate.Text, out var cantitate);
				if (cantitate <= 0)
				{
					await WarningDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Lipsă cantitate");
					return false;
				}

				Cantitate = cantitate;
				// Joins the serial and lot back in the same order the constructor split them.
				Serial = txtSerie.Text + txtLOT.Text;
			}
			return await base.OnClosing(result);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			if (!string.IsNullOrEmpty(Serial))
				txtCantitate.Focus();
			else
				txtSerie.Focus();
		}
		private void txtCantitate_Completed(object sender, EventArgs e)
		{
			// Pressing return in the quantity entry acts like the Save button.
			SetResult(DialogButtonType.Save);
		}
		private void txtCantitate_Focused(object sender, FocusEventArgs e)
		{
			txtCantitate.CursorPosition = 0;
			// Selecting all the text lets typing replace the old value; null text selects nothing.
			txtCantitate.SelectionLength = txtCantitate.Text?.Length ?? 0;
		}
		protected override void OnDisappearing()
		{
			txtSerie?.Unfocus();
			txtCantitate?.Unfocus();
			txtLOT?.Unfocus();

			base.OnDisappearing();
		}
		private void txtSerie_Completed(object sender, EventArgs e)
		{
			txtLOT.Focus();
		}

		private void txtSerie_Focused(object sender, FocusEventArgs e)
		{
			txtSerie.CursorPosition = 0;
			txtSerie.SelectionLength = txtSerie.Text?.Length ?? 0;
		}
		private void txtSerie_TextChanged(object sender, TextChangedEventArgs e)
		{
			// A null result marks the serial invalid.
			var productionDate = Utils.GetProductionDateFromSerial(txtSerie.Text);

			if (productionDate != null)
			{
				lbDataProductie.TextColor = Color.Green;
				lbDataProductie.Text = productionDate.Value.ToString("dd.MM.yyyy");
			}
			else
			{
				lbDataProductie.TextColor = Color.Red;
				lbDataProductie.Text = SerieInvalida;
			}
		}

		private void txtLOT_Completed(object sender, EventArgs e)
		{
			txtCantitate.Focus();
		}

		private void txtLOT_Focused(object sender, FocusEventArgs e)
		{
			txtLOT.CursorPosition = 0;
			txtLOT.SelectionLength = txtLOT.Text?.Length ?? 0;
		}
	}
}
