/*
 * Edits a quantity for the article named in the title, and can link it to an internal order line
 * picked through two search dialogs: first an order header, then one of its items. The chosen
 * header and item values are kept in plain properties. DescComanda is the bound text that shows
 * the link, and clearing it clears those properties. Saving is refused while the quantity is zero.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.Essentials.Commands;
using RenteRio.XamarinForms;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotaDePredareEditItemDialog : RenteRio.XamarinForms.BaseMessageDialog
	{
		public static readonly BindableProperty SelectComandaCommandProperty = BindableProperty.Create(nameof(SelectComandaCommand), typeof(ICommand), typeof(ICommand));
		public ICommand SelectComandaCommand
		{
			get => (ICommand)GetValue(SelectComandaCommandProperty);
			set => SetValue(SelectComandaCommandProperty, value);
		}
		public static readonly BindableProperty QuantityProperty = BindableProperty.Create(nameof(Quantity), typeof(decimal), typeof(decimal), decimal.Zero);
		public decimal Quantity
		{
			get => (decimal)GetValue(QuantityProperty);
			set => SetValue(QuantityProperty, value);
		}
		public static readonly BindableProperty DescComandaProperty = BindableProperty.Create(nameof(DescComanda), typeof(string), typeof(string));
		public string DescComanda
		{
			get => (string)GetValue(DescComandaProperty);
			set
			{
				SetValue(DescComandaProperty, value);
				// Null or whitespace text clears every stored order field, so emptying the
				// displayed description also drops the link.
				if (string.IsNullOrWhiteSpace(value))
				{
					SerieComanda = null;
					NumarComanda = null;
					DataComanda = null;
					ArticolCmd = null;
					UMCmd = null;
					GestiuneComanda = null;
					CodLinieComanda = null;
				}
			}
		}

		public string SerieComanda { get; set; }
		public int? NumarComanda { get; set; }
		public DateTime? DataComanda { get; set; }
		public string ArticolCmd { get; set; }
		public string UMCmd { get; set; }
		public string GestiuneComanda { get; set; }
		public int? CodLinieComanda { get; set; }

		public NotaDePredareEditItemDialog(string articleName, decimal quantity) : base(RenteRio.XamarinForms.DialogIcon.EDIT, new DialogButton[] { (RenteRio.XamarinForms.DialogButtonType.SAVE, "Salvează"), (RenteRio.XamarinForms.DialogButtonType.CANCEL, "Renunță") })
		{
			InitializeComponent();
			SelectComandaCommand = new BaseCommand(ExecuteSelectComandaCommand);
			Title = articleName;
			Quantity = quantity;
		}

		private async void ExecuteSelectComandaCommand(object obj)
		{
			try
			{
				var dlg = new SearchInternalProdOrderDialog(MobileRestApi.Instance.HttpInternalService());
				if (await dlg.Show(Navigation) == DialogButtonType.OK)
				{
					if (dlg.SelectedItem != null)
					{
						if (dlg.SelectedItem is WMComandaInternaHeader comanda)
						{
							// The "dd MM yyyy" format gives a two-digit day and month and a
							// four-digit year, separated by spaces.
							var comDesc = $"{comanda.SerieDocument} {comanda.NumarDocument} din {comanda.DataDocument.ToString("dd MM yyyy")}";
							// The item search is limited to the chosen header's CodGestiune.
							var searchInternalOrderItemDialog = new SearchInternalProdOrderItemWithHeaderDialog("Articole comenzi productie deschise", MobileRestApi.Instance.HttpInternalService(), comanda.CodGestiune, true);
							if (await searchInternalOrderItemDialog.Show(this.Navigation) == DialogButtonType.OK)
							{
								if (searchInternalOrderItemDialog.SelectedItem != null)
								{
									if (searchInternalOrderItemDialog.SelectedItem is WMComandaInternaItem s)
									{
										ArticolCmd = s.ArticleName;
										UMCmd = s.UmSecundara;
										CodLinieComanda = s.Cod;
									}
								}
							}
							// Header fields are stored even when the item dialog is cancelled or
							// returns no WMComandaInternaItem; in that case the item fields keep
							// their earlier values.
							SerieComanda = comanda.SerieDocument;
							NumarComanda = (int)comanda.NumarDocument;
							DataComanda = comanda.DataDocument;
							// Stays null when the list has no Gestiuni or none matches the
							// header's CodGestiune.
							GestiuneComanda = (await MobileRestApi.Instance.GetListaGestiuni(DataSource.Instance.CurrentWMFirma.Cod)).Gestiuni?.Find(g => g.Cod == comanda.CodGestiune)?.Simbol;
							// Set last because it is non-empty, so the setter does not wipe the
							// fields assigned just above.
							DescComanda = comDesc;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The method is async void, so failures from the dialogs or REST calls are routed
				// here instead of reaching the caller.
				await App.ExceptionHandler(ex);
			}
		}

		protected override async Task<bool> OnClosing(DialogButtonType result)
		{
			try
			{
				// Only SAVE is validated; any other button returns true, and an exception returns
				// false.
				if (result == DialogButtonType.SAVE)
				{
					// Only zero is rejected; negative quantities pass this check.
					if (Quantity == decimal.Zero)
					{
						await InformationDialog.Show(Navigation, "Atenție!", "Cantitatea trebuie să fie diferită de zero pentru a putea salva articolul!", "Bine");
						return false;
					}
				}
				return true;
			}
			catch (Exception ex) { await App.ExceptionHandler(ex); return false; }
		}
	}
}
