/*
 * Implements a picker dialog for choosing a partner. Typing search text queries the nomenclature
 * service for matching partners of the current firm and lists them. On OK, a blocked partner must
 * be confirmed. On Add, an edit dialog opens, and a saved result is copied into NewItem. Partener
 * then exposes whichever of the two the user ended up with.
 */
using System;
using RenteRio.XamarinForms;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.InventoryMobile.Core.DataManager;
using System.Threading.Tasks;
using Application = Xamarin.Forms.Application;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.WinMENTOR.API.Models.Base;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Internals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SearchParteneriPage : BasePickerDialog
	{
		private bool _showAddresses;
		private INomenclatoareService _nomenclatoareService;

		public SearchParteneriPage(INomenclatoareService nomenclatoareService, bool canInsert, bool showAddresses) : base(Fonts.CircleUser, "Partener", false, canInsert)
		{
			InitializeComponent();

			_nomenclatoareService = nomenclatoareService;
			// Kept so each search can pass it on to SearchParteneri.
			_showAddresses = showAddresses;
		}

		/// <summary>
		/// A partner picked from the list wins over one created through Add; the as-cast yields
		/// null if neither is a WMPartener.
		/// </summary>
		public WMPartener Partener => SelectedItem != null ? SelectedItem as WMPartener : NewItem as WMPartener;

		protected override async Task<bool> OnClosing(DialogButtonType result)
		{
			if (result == DialogButtonType.OK)
			{
				if (Partener?.Blocat == true)
				{
					var res = await QuestionDialog.Show(Navigation, "Partener blocat!", "Doriți să continuați?", false, "Da", "Nu", "Renunță");
					// Any answer but Yes clears the selection and returns false without reaching
					// the base close logic.
					if (res != DialogButtonType.Yes)
					{
						SelectedItem = null;
						return false;
					}
				}
			}
			else if (result == DialogButtonType.Add)
			{
				var dlg = new EditPartenerDialog(_nomenclatoareService);
				var r = await dlg.Show(Navigation, true);

				if (r == DialogButtonType.Save)
				{
					var p = dlg.Item;
					// Builds a fresh WMPartener from the edit dialog's item, field by field, so
					// Partener can return it when nothing is selected.
					NewItem =
						new WMPartener
						{
							Autorizatie = p.Autorizatie,
							Blocat = p.Blocat,
							Cod = p.Cod,
							CodExtern = p.CodExtern,
							CodFiscal = p.CodFiscal,
							CodIntern = p.CodIntern,
							DenLocalit = p.DenLocalit,
							Denumire = p.Denumire,
							DescriereSuplimentara = p.DescriereSuplimentara,
							FKeyAgent = p.FKeyAgent,
							FKeyClasa = p.FKeyClasa,
							FKeyLocalit = p.FKeyLocalit,
							Observatii = p.Observatii,
							RegCom = p.RegCom,
							ZileScadenta = p.ZileScadenta,
							Addresses = p.Addresses,
							Contacte = p.Contacte,
							FKCategorieDisc = p.FKCategorieDisc,
							FKCategoriePret = p.FKCategoriePret,
							PersoanaFizica = p.PersoanaFizica,
							SplitTva = p.SplitTva,
							TvaLaIncasare = p.TvaLaIncasare
						};
				}
				else
				{
					// An unsaved edit returns false and skips the base close logic, leaving
					// NewItem unchanged.
					return false;
				}
			}

			return await base.OnClosing(result);
		}

		public async override void OnSearch(string text)
		{
			base.OnSearch(text);

			try
			{
				// Clearing first means a blank query leaves the list empty and a failed search
				// shows no stale results.
				ItemsSource = null;

				if (!string.IsNullOrWhiteSpace(text))
				{
					IsBusy = true;

					var parteneriRes = await _nomenclatoareService.SearchParteneri(DataSource.Instance.CurrentWMFirma.Cod, null, null, text, _showAddresses);
					// Failure is checked at two levels: the HTTP status first, then the API's own
					// Success flag.
					if (!parteneriRes.IsSuccessStatusCode)
					{
						await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare", parteneriRes.StatusMessage, false, "Renunță", "Reîncearcă");
					}
					else if (!parteneriRes.Data.Success)
					{
						await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare", parteneriRes.Data.ErrorMessage, false, "Renunță", "Reîncearcă");
					}
					else
					{
						ItemsSource = parteneriRes.Data.Parteneri;
					}
				}
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				// Runs even after an exception, so the busy state never stays set.
				IsBusy = false;
			}
		}
	}
}
