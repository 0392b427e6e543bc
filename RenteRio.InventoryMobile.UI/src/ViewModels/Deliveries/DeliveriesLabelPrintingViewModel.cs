/*
 * Lists the shipping labels that the current user created in a date range, filters them by free
 * text, creates new labels from scanned or searched article barcodes, and prints them on a local
 * label printer. LoadData fetches the label history, orders it newest first into the full list
 * _labels, and FilterData copies the matching items into Labels, which is the collection the page
 * shows. A scan asks the delivery service for a label, puts it at the top of the full list, clears
 * the search text so the label is visible, and then prints it. Printing sends a job to the local
 * print server, then marks the label as printed on the server and copies the returned time and
 * printer info onto the item.
 */
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services.Printing;
using RenteRio.InventoryMobile.Core.Services.Printing.PrintJobs;
using RenteRio.InventoryMobile.UI.Dialogs;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.Mobitools.Services.Abstractions;
using RenteRio.WinMENTOR.API.Models;
using RenteRio.WinMENTOR.API.Models.Delivery.Requests;
using RenteRio.WinMENTOR.API.Models.Printing;
using RenteRio.WinMENTOR.API.Models.Printing.Requests;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.XamarinForms;
using static RenteRio.XamarinForms.BarCodeReader;
using RenteRio.XamarinForms.Models;
using RenteRio.XamarinForms.Printing;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
	class DeliveriesLabelPrintingViewModel :BaseViewModel
	{
		IDeliveryService _deliveryService;
		IPrintingService _printingService;
		RenteRio.Diagnostics.Abstraction.IDiagnosticsService _diagnosticsService;
		ILocalPrintingService _localPrintServer;
		bool _isRefreshing;
		bool _scanEnabled;
		bool _scanning;
		string _freeTextSearch;
		bool _cantitatePartiala;
		DateInterval _dateRange;
		bool _defaultCodExtern;
		public ICommand BarcodeScannedCommand { get;  set; }
		public ICommand PrintCommand { get;  set; }
		public ICommand OnSearchCommand { get;  set; }
		public ICommand OnItemSelectedCommand { get;  set; }
		public ICommand RefreshCommand { get;  set; }

		/// <summary>
		/// defaultCodExtern tells which code of a searched article is used as its barcode: the
		/// external one when true, the internal one otherwise. The labels of the last day are
		/// loaded when the page starts refreshing.
		/// </summary>
		public DeliveriesLabelPrintingViewModel(bool defaultCodExtern, IDeliveryService deliveryService, IPrintingService printingService,
			RenteRio.Diagnostics.Abstraction.IDiagnosticsService diagnosticsService, ILocalPrintingService localPrintingService)
		{
			_defaultCodExtern = defaultCodExtern;
			_deliveryService = deliveryService;
			_printingService = printingService;
			_diagnosticsService = diagnosticsService;
			_localPrintServer = localPrintingService;
			// _labels holds every loaded or scanned label and Labels holds the filtered subset;
			// both exist before any load, so FilterData and Insert can run at once.
			_labels = new ObservableCollection<DeliveryLabelItemViewModel>();
			Labels = new ObservableCollection<DeliveryLabelItemViewModel>();
			BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
			PrintCommand = new BaseCommand(ExecutePrintCommand);
			OnSearchCommand = new BaseCommand(ExecuteOnSearchCommand);
			OnItemSelectedCommand = new BaseCommand(ExecuteOnItemSelectedCommand);
			RefreshCommand = new BaseCommand(ExecuteRefreshCommand);
			ScanEnabled = true;
			// This goes through the DateRange setter, so it also raises IsRefreshing. Built at
			// 10:30, the range runs from midnight of the previous day to 10:30 today, about 34.5
			// hours.
			DateRange = new DateInterval { From = DateTime.Today.AddDays(-1), To = DateTime.Now };
		}
		public bool IsRefreshing { 
			
			get => _isRefreshing; 
			set => SetObservedProperty(ref _isRefreshing, value); 
		}
		public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }
		public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }
		public DateInterval DateRange { get => _dateRange;  
			// Any new range sets IsRefreshing to true; LoadData sets it back to false in its
			// finally block.
			set {
				SetObservedProperty(ref _dateRange, value);
				IsRefreshing = true;
			}
				}
		public string FreeTextSearch { 
			get =>_freeTextSearch; 
			// Each change refilters at once, so typing narrows Labels keystroke by keystroke.
			set
			{
				SetObservedProperty(ref _freeTextSearch, value);
				FilterData();
			}
		}

		public bool CantitatePartiala
		{
			get => _cantitatePartiala;
			set => SetObservedProperty(ref _cantitatePartiala, value);
		}

		/// <summary>
		/// Full unfiltered list, kept newest first by LoadData's ordering and by inserting scanned
		/// labels at index 0.
		/// </summary>
		public ObservableCollection<DeliveryLabelItemViewModel> _labels { get; private set; }


		public ObservableCollection<DeliveryLabelItemViewModel> Labels { get; private set; }
		/// <summary>
		/// Rebuilds Labels from _labels. A blank or whitespace search keeps every item; otherwise
		/// an item stays if its article, customer or route name contains the text, ignoring case
		/// through ToUpper, so "mar" matches "Maria".
		/// </summary>
		private void FilterData()
		{
			Labels.Clear();
			foreach (var l in _labels.Where(x=> string.IsNullOrWhiteSpace(FreeTextSearch) || x.ArticleName.ToUpper().Contains(FreeTextSearch.ToUpper())
			 || x.CustomerName.ToUpper().Contains(FreeTextSearch.ToUpper())
			 || x.CustomerRouteName.ToUpper().Contains(FreeTextSearch.ToUpper())
			).ToArray())
			{
				Labels.Add(l); 
			}
		}
		/// <summary>
		/// Being async void, nothing awaits this handler, so all errors are caught here and passed
		/// to App.ExceptionHandler.
		/// </summary>
		async void ExecuteOnItemSelectedCommand(object obj)
		{
			try
			{
				// The command parameter must be a DeliveryLabelItemViewModel; any other type
				// throws here and is reported by the handler.
				DeliveryLabelItemViewModel label = (DeliveryLabelItemViewModel)obj;
				await
					new Dialogs.DeliveryLabelInfoDialog()
					{
						BindingContext = label
					}.Show(App.Current.MainPage.Navigation);
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
		}

		async void ExecutePrintCommand(object obj)
		{
			
			try
			{
				DeliveryLabelItemViewModel label = (DeliveryLabelItemViewModel)obj;
				await PrintLabel(label);
			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);
			}
		}
		/// <summary>
		/// Has no catch of its own: dialog failures return early, mark failures throw to the
		/// caller, and the finally block always clears IsBusy.
		/// </summary>
		private async Task PrintLabel(DeliveryLabelItemViewModel item)
		{
			try
			{
				IsBusy = true;
				var cfg = _localPrintServer.GetLabelPrinterConfiguration();
				// Takes the first shipping template for the configured printer driver; null when
				// there is no list or it is empty.
				var templateId = _localPrintServer.GetLabelTemplateConfigs(cfg.Driver, LabelTypes.Shipping)?.FirstOrDefault();
				if (templateId == null)
				{
					await ErrorDialog.Show(App.Current.MainPage.Navigation, "Eroare", $"Nu există o configurație de tipărire pentru etichetele de livrare. Configurația trebuie definită în aplicația de tipărire.", false, "Renunță", "Reîncearcă");
					return;
				}
				// The job is built from the item's label fields and printed templateId.NrCopies
				// times.
				var printRes = await _localPrintServer.LabelPrint(
						new ShippingLabelPrintJob((LabelPrinterTemplateShippingConfig)templateId,
						 item.ArticleExternalCode, item.ArticleName, item.BoxNumber, item.BoxesPerArticle, item.BoxQuantity, item.CustomerName, item.CustomerRouteName, item.CustomerRouteSymbol, item.DeliveryOrderDate, item.DeliveryOrderId,
						 item.DeliveryOrderLineId, item.DeliveryOrderNumber, item.OrderedQuantity, item.TotalBoxesInOrder)
				, templateId.NrCopies,false); 
				// On a print failure the method returns before marking, so the server never
				// records the label as printed.
				if (!printRes.Success)
				{
					await ErrorDialog.Show(App.Current.MainPage.Navigation, "Eroare", $"Eroare la tipărirea etichetei de livrare. Mesaj: " + printRes.ErrorMessage, false, "Renunță", "Reîncearcă");
					return;
				}
				string printerInfo = "Demo";
				// The mark result is checked twice: first the HTTP status, then the Success flag
				// in the body; either failure throws.
				var markRes = await _printingService.MarkLabelAsPrinted(new MarkLabelAsPrintedRequest { Id = item.Id, PrinterInfo = printerInfo });
				if (!markRes.IsSuccessStatusCode)
				{
					throw new Exception($"Eroare la marcarea etichetei ca tipărită. Cod eroare: {markRes.StatusCode}");
				}
				if (!markRes.Data.Success)
				{
					throw new Exception($"Eroare la marcarea etichetei ca tipărită. Mesaj: {markRes.Data.ErrorMessage}");
				}
				// The server returns UTC; the item shows device local time.
				item.PrintedAt = markRes.Data.PrintedAtUtc.ToLocalTime();
				item.PrinterInfo = markRes.Data.PrinterInfo;
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Turns a barcode into a new label, adds it to the list and prints it.
		/// </summary>
		async void ExecuteBarcodeScannedCommand(object obj)
		{
			
			try
			{
				BarcodeScannedArgs barcodeScannedArgs = (BarcodeScannedArgs)obj;
				// Empty or whitespace barcodes are ignored without touching IsBusy.
				if (string.IsNullOrWhiteSpace(barcodeScannedArgs.Barcode))
					return;

				IsBusy = true;
				// The company and subunit codes come from DataSource, and Partial follows the
				// CantitatePartiala toggle.
				var res = await _deliveryService.ShippingLabel(DataSource.Instance.CurrentWMFirma.Cod, DataSource.Instance.CurrentSubunitate.Cod, new ShippingLabelRequest { ArticleBarCode = barcodeScannedArgs.Barcode, Partial = CantitatePartiala });
				if (!res.IsSuccessStatusCode)
				{
					// An HTTP failure goes to the exception handler, while a server-side refusal
					// below only shows a warning with the server's message.
					await App.ExceptionHandler(new Exception($"Eroare la generarea etichetei de livrare. Cod eroare: {res.StatusCode}"));
					IsBusy = false;
					return;
				}
				if (!res.Data.Success)
				{
					await InformationDialog.Show(App.Current.MainPage.Navigation,
						"Atenție!", res.Data.ErrorMessage, "Bine");
					IsBusy = false;
					return;
				}
				DeliveryLabelItemViewModel labelVM = GetLabelItemViewModel(res.Data.Label);
				// Index 0 keeps the newest label first, matching LoadData's ordering.
				_labels.Insert(0, labelVM);
				// The setter always calls FilterData, even when the text was already empty, so the
				// new label appears in Labels.
				FreeTextSearch = string.Empty;
				// Cleared before printing because PrintLabel sets and clears IsBusy itself.
				IsBusy = false;
				await PrintLabel(labelVM);
			}
			catch (Exception ex)
			{
				IsBusy = false;
				await App.ExceptionHandler(ex);
			}
		}

		/// <summary>
		/// Opens the article picker; on Ok with a selection, the chosen code goes through the same
		/// flow as a scan.
		/// </summary>
		async void ExecuteOnSearchCommand(object obj)
		{
			
			try
			{
				IsBusy = true;
				var dlgArtLite = new ArticoleLiteDialog();
				var res = await dlgArtLite.Show(App.Current.MainPage.Navigation, true);
				IsBusy = false;
				if(res == RenteRio.XamarinForms.DialogButtonType.Ok)
				{
					var artSel = dlgArtLite.SelectedItem as WMArticolBaseInfo;
					if (artSel != null)
					{
						string barCode = _defaultCodExtern ? artSel.CodExtern : artSel.CodIntern;
						IsBusy = false;
						// ExecuteBarcodeScannedCommand is async void and is not awaited; it
						// handles its own errors, and this method finishes once the call reaches
						// its first await.
						ExecuteBarcodeScannedCommand(new BarcodeScannedArgs { Barcode = barCode });
						
					}
				}
			}
			catch (Exception ex)
			{
				IsBusy = false;
				await App.ExceptionHandler(ex);
			}
		}

		/// <summary>
		/// Public so the page or the refresh command can reload the history for the current
		/// DateRange.
		/// </summary>
		public async Task LoadData()
		{
			try
			{
				IsBusy = true;
				// The full list is emptied before the request is sent.
				_labels.Clear();
				// History is limited to the current company and subunit, the date range, shipping
				// labels and the signed-in user's ID.
				var resp = await _printingService.LabelsHistory(new LabelsHistoryRequest
				{
					CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
					CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
					InsertDateStart = DateRange.From,
					InsertDateEnd = DateRange.To,
					LabelType = LabelTypes.Shipping,
					InsertUserId = App.AuthenticationService.CurrentUser.User.ID
				});
				if (!resp.IsSuccessStatusCode)
				{
					await App.ExceptionHandler(new Exception($"Eroare la preluarea etichetelor de livrare. Cod eroare: {resp.StatusCode}"));
					return;
				}
				if (!resp.Data.Success)
				{
					await App.ExceptionHandler(new Exception($"Eroare la preluarea etichetelor de livrare. Mesaj: {resp.Data.ErrorMessage}"));
					return;
				}
				// Newest last-update first; ToArray snapshots the sorted sequence before the loop
				// adds items.
				foreach(var l in resp.Data.Items.OrderByDescending(x=> x.Record_LastUpdateDateTime).ToArray())
				{
					_labels.Add(GetLabelItemViewModel(l));
				}
				FilterData();

			}
			catch (Exception ex)
			{
				await App.ExceptionHandler(ex);

			}
			finally
			{
				// Runs on every path, including the early returns above, so the busy and refresh
				// indicators always stop.
				IsBusy = false;
				IsRefreshing = false;
			}
		}

		/// <summary>
		/// Takes the record metadata from the history row and the label content from LabelDataJson,
		/// deserialized as a ShippingLabel.
		/// </summary>
		private DeliveryLabelItemViewModel GetLabelItemViewModel(LabelHistory label)
		{
			var jsonLbl = JsonConvert.DeserializeObject<RenteRio.WinMENTOR.API.Models.Delivery.ShippingLabel>(label.LabelDataJson);
			var vm = new DeliveryLabelItemViewModel()
			{
				Id = label.Id,
				InsertDeviceDesc = label.InsertDeviceDesc,
				LabelDescription = label.LabelDescription,
				PrintedAt = label.PrintedAt,
				PrinterInfo = label.PrinterInfo,
				Record_Guid = label.Record_Guid,
				Record_InsertDateTime = label.Record_InsertDateTime,
				Record_InsertUser = label.Record_InsertUser,
				Record_LastUpdateDateTime = label.Record_LastUpdateDateTime,
				Record_LastUpdateUser = label.Record_LastUpdateUser,
				AcceptedQuantity = jsonLbl.AcceptedQuantity,
				ArticleExternalCode = jsonLbl.ArticleExternalCode,
				ArticleId = jsonLbl.ArticleId,
				ArticleInternalCode = jsonLbl.ArticleInternalCode,
				ArticleName = jsonLbl.ArticleName,
				BoxNumber = jsonLbl.BoxNumber,
				BoxesPerArticle = jsonLbl.BoxesPerArticle,
				BoxQuantity = jsonLbl.BoxQuantity,
				CustomerName = jsonLbl.CustomerName,
				CustomerRouteName = jsonLbl.CustomerRouteName,
				CustomerRouteSymbol = jsonLbl.CustomerRouteSymbol,
				DeliveryOrderDate = jsonLbl.DeliveryOrderDate,
				DeliveryOrderId = jsonLbl.DeliveryOrderId,
				DeliveryOrderLineId = jsonLbl.DeliveryOrderLineId,
				DeliveryOrderNumber = jsonLbl.DeliveryOrderNumber,
				OrderedQuantity = jsonLbl.OrderedQuantity,
				TotalBoxesInOrder = jsonLbl.TotalBoxesInOrder
			};
			return vm;
		}

		/// <summary>
		/// Disables scanning when the view model is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			base.OnDispose();
			ScanEnabled = false;
		}

		/// <summary>
		/// Delegates to LoadData, which handles its own errors and clears IsRefreshing.
		/// </summary>
		private async void ExecuteRefreshCommand(object obj)
		{
			await LoadData();
		}
	}
}
