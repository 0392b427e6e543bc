/*
 * Shows a caller-supplied list of statistical classes for picking, filtering it by
 * case-insensitive substring on Denumire and preselecting the entry named denClasa.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ClaseStatisticeArticoleDialog
	{
		/// <summary>
		/// The picked item, typed.
		/// </summary>
		public new WMClasaStatistica SelectedItem { get => (WMClasaStatistica)base.SelectedItem; set => base.SelectedItem = value; }

		List<WMClasaStatistica> Source;
		public ClaseStatisticeArticoleDialog(List<WMClasaStatistica> itemsSource, string denClasa) : base(XamarinForms.DialogIcon.Select, "Selectați Clasa Statistica")
		{
			InitializeComponent();

			Source = itemsSource;

			// Source must be set first, as OnSearch reads it.
			OnSearch("");

			// Exact, case-sensitive name match; with no match SelectedItem becomes null.
			SelectedItem = Source.Where(x => x.Denumire == denClasa).FirstOrDefault();
		}

		public override void OnSearch(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				ItemsSource = Source;
				return;
			}

			// Both sides are upper-cased, so searching "abc" matches "ABCD".
			ItemsSource = Source.Where(x => x.Denumire.ToUpper().Contains(text.ToUpper()));
		}
	}
}
