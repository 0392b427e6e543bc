/*
 * Drives the delivery-order list screen. The filter properties bound by the view feed
 * ExecuteSearchCommand, which asks IDeliveryService for the order headers of the current company,
 * subunit and reception, sorts them and publishes them as Items. The agent and partner-class
 * commands load their choices through MobileRestApi and show picker dialogs, and a confirmed pick
 * becomes a search filter. Selecting a row finds its header by code and, depending on company
 * settings, either sends the header straight over MessagingCenter or loads its lines and sends
 * them for editing; refreshNeeded then makes the next RefreshIfNeeded call rerun the search. Each
 * command sets IsBusy around its work and hands exceptions to App.ExceptionHandler.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO.Requests;
using RenteRio.InventoryMobile.UI;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Models;
using RenteRio.WinMENTOR.API.Models.Delivery.Responses;
using RenteRio.WinMENTOR.API.Models.Enums;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;
using RenteRio.WinMENTOR.Sdk.Common;
using RenteRio.WinMENTOR.Sdk.Entities.Comenzi;
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri.Clase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	public class DeliveriesViewModel : BaseViewModel
	{
		#region Observable properties
		/// <summary>
		/// Document-date range filter; when it is null the search sends ByDocumentDate false and no
		/// bounds.
		/// </summary>
		DateInterval _DataDocument;
		public DateInterval DataDocument
		{
			get { return _DataDocument; }
			set { SetObservedProperty(ref _DataDocument, value); }
		}

		/// <summary>
		/// Delivery-date range filter, mapped the same way as DataDocument: null turns the
		/// delivery-date filter off.
		/// </summary>
		DateInterval _DataLivrare;
		public DateInterval DataLivrare
		{
			get { return _DataLivrare; }
			set { SetObservedProperty(ref _DataLivrare, value); }
		}

		/// <summary>
		/// Passed to the search request as DispozitieDeLivrare.
		/// </summary>
		bool _DoarDispozitiiDeLivrare;
		public bool DoarDispozitiiDeLivrare
		{
			get { return _DoarDispozitiiDeLivrare; }
			set { SetObservedProperty(ref _DoarDispozitiiDeLivrare, value); }
		}

		string _FreeTextFilter;
		public string FreeTextFilter
		{
			get { return _FreeTextFilter; }
			set { SetObservedProperty(ref _FreeTextFilter, value); }
		}

		/// <summary>
		/// Agent filter chosen through ExecutePersoaneCommand; its Cod goes to the search as
		/// CodPersoana, or null when no agent is chosen.
		/// </summary>
		WMPersoana _SelectedAgent;
		public WMPersoana SelectedAgent
		{
			get { return _SelectedAgent; }
			set { SetObservedProperty(ref _SelectedAgent, value); }
		}

		/// <summary>
		/// Partner-class filter chosen through ExecuteClaseParteneriCommand; its Cod goes to the
		/// search as CodClasaP.
		/// </summary>
		WMClasaPartener _SelectedClasaPartener;
		public WMClasaPartener SelectedClasaPartener
		{
			get { return _SelectedClasaPartener; }
			set { SetObservedProperty(ref _SelectedClasaPartener, value); }
		}

		/// <summary>
		/// Filled once in the constructor from the signed-in user's UserID and sent with every
		/// search as OwnerClientUser.
		/// </summary>
		string _UserName;
		public string UserName
		{
			get { return _UserName; }
			set { SetObservedProperty(ref _UserName, value); }
		}

		string _RecordsNumber;
		public string RecordsNumber
		{
			get { return _RecordsNumber; }
			set { SetObservedProperty(ref _RecordsNumber, value); }
		}

		bool _IsRefreshing;
		public bool IsRefreshing
		{
			get { return _IsRefreshing; }
			set { SetObservedProperty(ref _IsRefreshing, value); }
		}

		public ICommand RefreshData { get; private set; }
		public ICommand SearchCommand { get; private set; }
		public ICommand OnItemSelectedCommand { get; private set; }
		public ICommand PersoaneCommand { get; private set; }
		public ICommand ClaseParteneriCommand { get; private set; }

		IEnumerable<DeliveryOrderHeaderViewModel> _headers;
		/// <summary>
		/// Search results, null until the first successful search. The setter raises the change
		/// notification itself because it does not go through SetObservedProperty.
		/// </summary>
		public IEnumerable<DeliveryOrderHeaderViewModel> Items
		{
			get => _headers;
			private set
			{
				_headers = value;
				OnPropertyChanged(nameof(Items));
			}
		}
		#endregion

		#region .ctor
		private IDeliveryService _service;
		/// <summary>
		/// Stores the delivery service used for searching and loading orders, captures the user
		/// name and wires the commands to their handlers.
		/// </summary>
		public DeliveriesViewModel(IDeliveryService service)
		{
			_service = service;
			UserName = App.AuthenticationService.CurrentUser?.User?.UserID;

			SearchCommand = new BaseCommand(ExecuteSearchCommand);
			OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
			PersoaneCommand = new BaseCommand(ExecutePersoaneCommand);
			ClaseParteneriCommand = new BaseCommand(ExecuteClaseParteneriCommand);
		}

		/// <summary>
		/// Loads the partner classes of the current company and lets the user pick one. A failed
		/// response shows an error dialog and returns early, and the finally block still clears
		/// IsBusy. The code of the current selection, or null, is passed to the dialog. Only a
		/// Button1 result with a non-null item replaces SelectedClasaPartener, so cancelling keeps
		/// the previous filter.
		/// </summary>
		async void ExecuteClaseParteneriCommand(object obj)
		{
			try
			{
				IsBusy = true;

				var response = await MobileRestApi.Instance.ClaseParteneri(DataSource.Instance.CurrentWMFirma.Cod);

				if (!response.Success) { await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă"); return; }
				var dlg = new ClasePartenerDialog(response.Items, SelectedClasaPartener?.Cod);
				if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Button1)
				{
					if (dlg.SelectedItem != null)
					{
						SelectedClasaPartener = dlg.SelectedItem as WMClasaPartener;

					}
				}
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Same flow as ExecuteClaseParteneriCommand, for the agent filter: it loads the persons of
		/// the current company, passing true to Persoane, and replaces SelectedAgent only on a
		/// confirmed, non-null choice.
		/// </summary>
		async void ExecutePersoaneCommand(object obj)
		{
			try
			{
				IsBusy = true;

				var response = await MobileRestApi.Instance.Persoane(DataSource.Instance.CurrentWMFirma.Cod, true);

				if (!response.Success) { await ErrorDialog.Show(Application.Current.MainPage.Navigation, "Eroare!", response.ErrorMessage, false, "Renunță", "Reîncearcă"); return; }
				var dlg = new PersoaneDialog(response.Items, SelectedAgent?.Cod);
				if (await dlg.Show(Application.Current.MainPage.Navigation, true) == DialogButtonType.Button1)
				{
					if (dlg.SelectedItem != null)
					{
						SelectedAgent = dlg.SelectedItem as WMPersoana;

					}
				}
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// The command parameter must be the selected header's Cod boxed as an int; the header is
		/// then looked up in Items by that code.
		/// </summary>
		async void ExecuteOnItemSelectedCommand(object obj)
		{
			try
			{
				IsBusy = true;
				var id = (int)obj;
				var header = Items.Where(x => x.Cod == id).FirstOrDefault();
				// MobilePersonalizari equal to 1 selects the Talnorio editor, which needs lines
				// with serial data. Otherwise a MobileLivrariModEditare of 0 sends only the header
				// under DeliveryOutDocument, and any other value loads the lines and sends them
				// under Delivery.
				if (App.SettingsFirmaService.MobilePersonalizari == 1)
				{
					await EditOrderTalnorio(header);
				}
				else
				{
					if (App.SettingsFirmaService.MobileLivrariModEditare == 0)
					{
						MessagingCenter.Instance.Send(this, "DeliveryOutDocument", header);
					}
					else
					{
						await EditOrder(header);
					}
				}

				// Reached only when routing finished without an exception, so a failed open does
				// not trigger a reload later.
				refreshNeeded = true;
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Set after a row is opened and consumed by RefreshIfNeeded.
		/// </summary>
		bool refreshNeeded = false;

		/// <summary>
		/// Reruns the search at most once per opened row. The flag is cleared before the search
		/// starts, so further calls do nothing until another row is opened.
		/// </summary>
		public void RefreshIfNeeded()
		{
			if (refreshNeeded)
			{
				refreshNeeded = false;
				SearchCommand?.Execute(null);
			}
		}

		/// <summary>
		/// Fetches the order lines and sends the header together with one DeliveryItemViewModel per
		/// line under the Delivery message. The HTTP status is checked before the payload's Success
		/// flag; either failure throws, and the caller's catch passes it to App.ExceptionHandler.
		/// </summary>
		private async Task EditOrder(DeliveryOrderHeaderViewModel header)
		{
			var orderResponse = await _service.GetOrder(
				DataSource.Instance.CurrentWMFirma.Cod,
				DataSource.Instance.CurrentSubunitate.Cod,
				header.Cod);

			if (!orderResponse.IsSuccessStatusCode)
				throw new Exception(orderResponse.StatusMessage);
			if (!orderResponse.Data.Success)
				throw new Exception(orderResponse.Data.ToString());

			// The client-specific article name is used when it is not blank; otherwise the
			// standard name is used. The code-visibility permission is checked for each line, and
			// ToArray builds the items once so the message carries a fixed set.
			var model = orderResponse.Data.Items.Select(x => new DeliveryItemViewModel
			{
				Cod = x.Cod,
				IdArticle = x.IdArticle,
				IdArticleObject = x.IdArticleObject,
				ArticleName = string.IsNullOrWhiteSpace(x.ArticleNameClient) ? x.ArticleName : x.ArticleNameClient,
				ExternalCode = x.ExternalCode,
				InternalCode = x.InternalCode,
				QuantityAccepted = x.QuantityAccepted,
				CanViewCodes = App.AuthenticationService.CurrentUser.Can(Mobitools.Services.Abstractions.Authentication.Permission.Delivery_CanSeeArticleCodes),
				QuantityOrdered = x.QuantityOrdered
			}).ToArray();
			MessagingCenter.Instance.Send(this, "Delivery", (header, model));

		}

		/// <summary>
		/// Talnorio variant of EditOrder with the same fetch and checks. Each line also carries
		/// unit-of-measure data, the order code and the serials decoded from the line's
		/// DataExtensions JSON, and the result is sent under DeliveryTalnorio.
		/// </summary>
		private async Task EditOrderTalnorio(DeliveryOrderHeaderViewModel header)
		{
			var orderResponse = await _service.GetOrder(
				DataSource.Instance.CurrentWMFirma.Cod,
				DataSource.Instance.CurrentSubunitate.Cod,
				header.Cod);

			if (!orderResponse.IsSuccessStatusCode)
				throw new Exception(orderResponse.StatusMessage);
			if (!orderResponse.Data.Success)
				throw new Exception(orderResponse.Data.ToString());

			var model = new List<TalnorioDeliveryRowItemViewModel>();
			foreach (var x in orderResponse.Data.Items)
			{
				var item = new TalnorioDeliveryRowItemViewModel
				{
					Cod = x.Cod,
					CodComanda = header.Cod,
					IdArticle = x.IdArticle,
					IdArticleObject = x.IdArticleObject,
					ArticleName = string.IsNullOrWhiteSpace(x.ArticleNameClient) ? x.ArticleName : x.ArticleNameClient,
					ExternalCode = x.ExternalCode,
					InternalCode = x.InternalCode,
					QuantityOrdered = x.QuantityOrdered,
					QuantityAccepted = x.QuantityAccepted,
					CodUmSecundara = x.CodUmSecundara,
					CodUmPrincipala = x.CodUmPrincipala,
					ParitateUmSecundara = x.ParitateUmSecundara,
					UmPrincipala = x.UmPrincipala,
					UmSecundara = x.UmSecundara,
					DeliveryTime = x.DeliveryTime,
				};

				// Lines with blank DataExtensions get no serials added here.
				if (!string.IsNullOrWhiteSpace(x.DataExtensions))
				{
					var obj = (TALNORIOUpdateLiniiComenziRequest.Data)JsonConvert.DeserializeObject(x.DataExtensions, typeof(TALNORIOUpdateLiniiComenziRequest.Data));
					// The loop reads slots 1 to 10, each made of properties C{i}, S{i} and LOT{i}
					// read by reflection. A slot becomes a serial only when its C value is above
					// zero, with null counting as zero. Example: C3 = 2.5, S3 = 123 and a blank
					// LOT3 give serial 123A with quantity 2.5.
					for (int i = 1; i <= 10; i++)
					{
						var c = (decimal?)obj.GetType().GetProperty($"C{i}").GetValue(obj, null);
						var s = (int?)obj.GetType().GetProperty($"S{i}").GetValue(obj, null);
						var lot = (string)obj.GetType().GetProperty($"LOT{i}").GetValue(obj, null);
						if ((c ?? 0) > 0)
						{
							// A null S contributes nothing, leaving just the lot or A. The
							// production date is then derived from this serial text by
							// Utils.GetProductionDateFromSerial.
							var serial = $"{s}{(string.IsNullOrWhiteSpace(lot) ? "A" : lot)}";
							item.Serials.Add(new TalnorioDeliverySerialRowViewModel
							{
								Serial = serial,
								Cantitate = c.Value,
								DataProductie = Core.Services.CustomServices.TALNORIO.Utils.GetProductionDateFromSerial(serial)
							});
						}
					}
				}

				model.Add(item);
			}

			MessagingCenter.Instance.Send(this, "DeliveryTalnorio", (header, model.ToArray()));

		}
		/// <summary>
		/// Builds the request from the filter properties, queries the orders for the current
		/// company, subunit and reception, and replaces Items with the sorted result. On any
		/// failure Items keeps its previous value.
		/// </summary>
		async void ExecuteSearchCommand(object obj)
		{
			try
			{
				IsBusy = true;
				IEnumerable<WMComandaHeader> list;

				var orderResponse = await _service.GetOrders(
				   DataSource.Instance.CurrentWMFirma.Cod,
				   DataSource.Instance.CurrentSubunitate.Cod,
				   DataSource.Instance.CurrentReceptie.Cod,
				   new WMComandaHeaderRequest
				   {
					   ByDeliveryDate = DataLivrare != null,
					   DataLivrareFrom = DataLivrare?.From,
					   DataLivrareTo = DataLivrare?.To,
					   ByDocumentDate = DataDocument != null,
					   DataDocumentFrom = DataDocument?.From,
					   DataDocumentTo = DataDocument?.To,
					   DispozitieDeLivrare = DoarDispozitiiDeLivrare,
					   FreeText = FreeTextFilter,
					   OwnerClientUser = UserName,

					   CodClasaP = SelectedClasaPartener?.Cod,
					   CodPersoana = SelectedAgent?.Cod,
				   });

				// A transport failure and an unsuccessful payload both throw, so the catch below
				// reports them the same way.
				if (!orderResponse.IsSuccessStatusCode)
					throw new Exception(orderResponse.StatusMessage);
				if (!orderResponse.Data.Success)
					throw new Exception(orderResponse.Data.ErrorMessage);

				list = orderResponse.Data.Items;

				// The first key is 1 for stages up to Checked, 0 for stages up to Delivered and -1
				// above that, and ascending order puts -1 first. Ties go by series and then by
				// number, both descending, so series B number 5 comes before series A number 9.
				var headers = list
					.OrderBy(x => x.StadiuWMS <= StadiiWMSComenzi.Checked ? 1 : x.StadiuWMS <= StadiiWMSComenzi.Delivered ? 0 : -1)
					.ThenByDescending(x => x.SerieDocument)
					.ThenByDescending(x => x.NumarDocument)
					.Select(x => new DeliveryOrderHeaderViewModel
					{
						Cod = x.Cod,
						CodExternPartener = x.CodExternPartener,
						CodFiscal = x.CodFiscal,
						CodPartener = x.CodPartener,
						DataDocument = x.DataDocument,
						DenumirePartener = x.DenumirePartener,
						DispozitieDeLivrare = x.DispozitieDeLivrare,
						Inchisa = x.Inchisa,
						Note = x.Note,
						NumarDocument = x.NumarDocument,
						SerieDocument = x.SerieDocument,
						CodInternPartener = x.CodInternPartener,
						Status = (WMComandaHeader.StatusEnum)x.Status,
						Agent = x.Agent,
						ClasaPartener = x.ClasaPartener,
						StadiuWMS = x.StadiuWMS,
						SediuPartener = x.SediuPartener,
						DataExtensions = x.DataExtensions,
					});

				// ToList runs the deferred sort and projection once, so bound views do not
				// re-evaluate the query on every enumeration.
				Items = headers.ToList();
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
			finally
			{
				IsBusy = false;
			}
		}
		#endregion
	}
}
