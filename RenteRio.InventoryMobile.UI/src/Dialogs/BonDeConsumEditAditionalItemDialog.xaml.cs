/*
 * A dialog with Save and Cancel buttons for editing one article, whose name becomes the title: the
 * user sets a quantity and picks a GestiuneLivrare. The constructor seeds the bindable properties
 * from the caller's values. The select command fetches the gestiuni of the current company through
 * the injected service, opens a GestiuniDialog preselected by symbol, and copies the chosen name
 * and symbol back. OnClosing answers false to a Save while either the name or the symbol is blank,
 * or the quantity is zero.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Http;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.XamarinForms;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BonDeConsumEditAditionalItemDialog : BaseMessageDialog
	{
		INomenclatoareService _nomenclatoareService;

		public static readonly BindableProperty SelectGestiuneLivrareCommandProperty =
			BindableProperty.Create(nameof(SelectGestiuneLivrareCommand), typeof(ICommand), typeof(ICommand), null, BindingMode.OneWay);

		public ICommand SelectGestiuneLivrareCommand
		{
			get
			{
				return (ICommand)GetValue(SelectGestiuneLivrareCommandProperty);
			}
			set
			{
				SetValue(SelectGestiuneLivrareCommandProperty, value);
			}
		}

		public static readonly BindableProperty QuantityProperty =
			BindableProperty.Create(nameof(Quantity), typeof(decimal), typeof(decimal), decimal.Zero, BindingMode.OneWay);

		public decimal Quantity
		{
			get
			{
				return (decimal)GetValue(QuantityProperty);
			}
			set
			{
				SetValue(QuantityProperty, value);
			}
		}

		public static readonly BindableProperty GestiuneLivrareProperty =
			BindableProperty.Create(nameof(GestiuneLivrare), typeof(string), typeof(string), null, BindingMode.OneWay);

		public string GestiuneLivrare
		{
			get
			{
				return (string)GetValue(GestiuneLivrareProperty);
			}
			set
			{
				SetValue(GestiuneLivrareProperty, value);
				// Blanking the name also clears the symbol, so the picker later opens with nothing
				// preselected.
				if (string.IsNullOrWhiteSpace(value)) SimbolGestiuneLivrare = null;
			}
		}

		public static readonly BindableProperty SimbolGestiuneLivrareProperty =
			BindableProperty.Create(nameof(SimbolGestiuneLivrare), typeof(string), typeof(string), null, BindingMode.OneWay);

		public string SimbolGestiuneLivrare
		{
			get
			{
				return (string)GetValue(SimbolGestiuneLivrareProperty);
			}
			set
			{
				SetValue(SimbolGestiuneLivrareProperty, value);
			}
		}

		public BonDeConsumEditAditionalItemDialog(INomenclatoareService nomenclatoareService,
			string articleName, decimal quantity, string gestLiv, string simbolGestLiv) :
			base(DialogIcon.Add, new DialogButton[] { (DialogButtonType.Save, "Salvează"), (DialogButtonType.Cancel, "Renunță") })
		{
			InitializeComponent();

			// The XAML binds to this command to open the gestiune picker.
			SelectGestiuneLivrareCommand = new BaseCommand(ExecuteSelectGestiuneLivrareCommand);

			Title = articleName;
			Quantity = quantity;
			GestiuneLivrare = gestLiv;
			// The symbol is set after the name because an empty name resets the symbol; this order
			// keeps the caller's symbol.
			SimbolGestiuneLivrare = simbolGestLiv;

			_nomenclatoareService = nomenclatoareService;
		}

		async void ExecuteSelectGestiuneLivrareCommand(object obj)
		{
			try
			{
				HttpResponseMessage<GestiuniResponse> resp = await _nomenclatoareService.Gestiuni(Core.DataManager.DataSource.Instance.CurrentWMFirma.Cod);

				// Both the HTTP status and the API's own Success flag are checked; either failure
				// becomes an exception passed to App.ExceptionHandler.
				if (!resp.IsSuccessStatusCode) throw new Exception(resp.StatusMessage);
				if (!resp.Data.Success) throw new Exception(resp.Data.ErrorMessage);

				int? sel = null;

				// Preselection is by symbol: if the current symbol matches a gestiune, its Cod is
				// used; with no match or a blank symbol, sel stays null.
				if (!string.IsNullOrWhiteSpace(SimbolGestiuneLivrare))
					sel = resp.Data.Gestiuni.Where(X => X.Simbol == SimbolGestiuneLivrare).FirstOrDefault()?.Cod;

				GestiuniDialog dlg = new GestiuniDialog(resp.Data.Gestiuni, sel, "Gestiunea de livrare");

				// Only OK with a selection changes the values; cancelling keeps the previous name
				// and symbol.
				if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.OK && dlg.SelectedItem != null)
				{
					// A selected item that is not a WMGestiune is ignored.
					WMGestiune gest = dlg.SelectedItem as WMGestiune;
					if (gest != null)
					{
						GestiuneLivrare = gest.Denumire;
						SimbolGestiuneLivrare = gest.Simbol;
					}
				}
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
		}

		protected override async Task<bool> OnClosing(DialogButtonType result)
		{
			try
			{
				if (result == DialogButtonType.Save)
				{
					if (string.IsNullOrWhiteSpace(SimbolGestiuneLivrare) || string.IsNullOrWhiteSpace(GestiuneLivrare))
					{
						await InformationDialog.Show(Navigation, "Atenție!", "Trebuie să selectați gestiunea de livrare pentru a putea salva articolul!", "Bine");
						return false;
					}
					else if (Quantity == decimal.Zero)
					{
						await InformationDialog.Show(Navigation, "Atenție!", "Cantitatea trebuie să fie diferită de zero pentru a putea salva articolul!", "Bine");
						return false;
					}
				}
				// Results other than Save, such as Cancel, get true without any checks.
				return true;
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
				// An exception here also answers false, the same as a failed check.
				return false;
			}
		}
	}
}
