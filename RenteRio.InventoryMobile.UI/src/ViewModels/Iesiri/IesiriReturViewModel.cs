/*
 * Builds the return of a customer invoice and sends it to WinMENTOR. The constructor turns each
 * invoice line into a group holding one empty return row. A null invoice is replaced by an empty
 * one so the properties still read, and the user is told it was not found and sent back.
 * Quantities reach the rows through a barcode scan, which adds to the group's first row, or
 * through the edit dialog for an existing or newly added row. After each change the last edited
 * group and row are marked and the count is recomputed. The menu gathers the rows with a positive
 * quantity into one request.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.UI.Pages;
using RenteRio.Mobitools.ApiClient.Abstractions;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.Sdk;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Factura = RenteRio.WinMENTOR.API.Models.Iesiri.Responses.InfoFacturiClientiResponse.Factura;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    /// <summary>
    /// Return of goods from a customer invoice: each invoice line is a group, and the quantities
    /// returned from it, per warehouse, are its rows. Scanning an article adds to its return;
    /// the menu sends the return to WinMENTOR.
    /// </summary>
    public class IesiriReturViewModel : BaseViewModel
    {
        private readonly IOutgoingService _service;
        private readonly Factura _factura;
        private bool _scanEnabled = true;
        private bool _scanning;
        private string _recordsNumber;

        public IesiriReturViewModel(IOutgoingService service, Factura factura)
        {
            _service = service;
            // Keeps the view model usable without an invoice, since every property reads from an
            // empty Factura instead.
            _factura = factura ?? new Factura();
            UserName = App.AuthenticationService.CurrentUser?.User?.UserID;
            // Tested on the argument, not on the field, because the field is never null after the
            // line above.
            if (factura == null)
                ShowNotFound();

            // A missing item list gives no groups.
            foreach (var line in _factura.Items ?? new System.Collections.Generic.List<InfoFacturiClientiResponse.Item>())
            {
                var group = new IesiriReturGroupViewModel
                {
                    IdArticol = line.ID,
                    ArticleName = line.Denumire,
                    InternalCode = line.CodIntern,
                    ExternalCode = line.CodExtern,
                    UM = line.UM,
                    CantitateTotala = line.Cant,
                    Pret = line.Pret,
                    Discount = line.Discount ?? 0,
                    CodLinie = line.CodLinie
                };
                // Every group starts with one empty row, which is also the row that scans add to.
                group.Add(new IesiriReturItemViewModel());
                Items.Add(group);
            }

            BarcodeScannedCommand = new BaseCommand(ExecuteBarcodeScannedCommand);
            // The parameter is a row's Guid. The row is found across all groups and paired with
            // its own group for the editor.
            OnItemSelectedCommand = new BaseCommand(obj => EditItem(Items.SelectMany(g => g.Select(i => (g, i))).FirstOrDefault(x => x.i.Id == (Guid)obj)));
            AddNewRecordCommand = new BaseCommand(ExecuteAddNewRecordCommand);
            OnMenuCommand = new BaseCommand(ExecuteOnMenuCommand);
            // Run once, so the count shows before any edit.
            UpdateRecordsNumber();
        }

        public ICommand BarcodeScannedCommand { get; private set; }
        public ICommand OnItemSelectedCommand { get; private set; }
        public ICommand AddNewRecordCommand { get; private set; }
        public ICommand OnMenuCommand { get; private set; }

        public ObservableCollection<IesiriReturGroupViewModel> Items { get; } = new ObservableCollection<IesiriReturGroupViewModel>();

        public string Client => _factura.Client;
        public string Serie => _factura.Serie;
        public int Numar => _factura.Numar;
        public DateTime Data => _factura.Data;

        public string UserName { get; }

        public bool AllowQuantitySpecification => true;

        public bool ScanEnabled { get => _scanEnabled; set => SetObservedProperty(ref _scanEnabled, value); }

        public bool Scanning { get => _scanning; set => SetObservedProperty(ref _scanning, value); }

        public string RecordsNumber { get => _recordsNumber; private set => SetObservedProperty(ref _recordsNumber, value); }

        /// <summary>
        /// The document chosen was not found: says so and goes back to the list.
        /// </summary>
        private async void ShowNotFound()
        {
            await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Documentul nu a fost găsit", "Bine");
            await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
        }

        private void UpdateRecordsNumber()
        {
            // A group counts as returned when any of its rows has a positive quantity. For
            // example, 2 of 5 lines touched gives "2 / 5 articole returnate".
            RecordsNumber = $"{Items.Count(g => g.Any(i => i.QuantityStorno > 0))} / {Items.Count} articole returnate";
        }

        /// <summary>
        /// A scanned article adds the scanned quantity to the first of its return rows.
        /// </summary>
        private async void ExecuteBarcodeScannedCommand(object obj)
        {
            var args = obj as BarCodeReader.BarcodeScannedArgs;
            // Either code can match, and when several lines share the code the first one wins.
            var group = Items.FirstOrDefault(g => g.ExternalCode == args?.Barcode || g.InternalCode == args?.Barcode);
            if (group == null)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Articolul {args?.Barcode} nu este pe factură", "Bine");
                return;
            }

            // A scan without a positive quantity counts as 1.
            var quantity = (decimal)(args.Quantity <= 0 ? 1 : args.Quantity);
            // The limit is what is left across all the group's rows. For example, with a total of
            // 10 and 8 already returned, a scan of 3 is refused.
            if (quantity > group.CantitateDisponibila)
            {
                await WarningDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Cantitate mai mare decât cea disponibilă ({group.CantitateDisponibila})");
                return;
            }

            // Always the row created with the group, since added rows are appended after it.
            var item = group.First();
            item.QuantityStorno += quantity;
            MarkLastEdited(group, item);
        }

        private void ExecuteAddNewRecordCommand(object obj)
        {
            // The parameter here is the group's Guid.
            var group = Items.FirstOrDefault(g => g.Id == (Guid)obj);
            var item = new IesiriReturItemViewModel();
            group.Add(item);
            // The row is added before the dialog opens, so it stays in the group with zero
            // quantity if the dialog is not saved; zero rows are left out when sending.
            EditItem((group, item));
        }

        private async void EditItem((IesiriReturGroupViewModel group, IesiriReturItemViewModel item) line)
        {
            // The available quantity passed in already subtracts this row's own quantity, along
            // with the row's current values.
            var dlg = new ReturIesireItemEditView(line.group.ArticleName, line.group.UM, line.group.CantitateDisponibila, line.item.QuantityStorno, line.item.SimbolGestiune);
            if (await dlg.Show(Application.Current.MainPage.Navigation, true) != DialogButtonType.Save)
                return;

            // Only on Save. The dialog's quantity replaces the row's quantity rather than adding
            // to it.
            line.item.QuantityStorno = dlg.Cantitate;
            line.item.SimbolGestiune = dlg.SimbolGestiune;
            MarkLastEdited(line.group, line.item);
        }

        /// <summary>
        /// Clears the marks on every other group and row, so only one of each is highlighted, and
        /// then refreshes the count.
        /// </summary>
        private void MarkLastEdited(IesiriReturGroupViewModel group, IesiriReturItemViewModel item)
        {
            foreach (var g in Items)
            {
                g.IsLastEditedGroup = g == group;
                foreach (var i in g)
                    i.IsLastEditedItem = i == item;
            }
            UpdateRecordsNumber();
        }

        /// <summary>
        /// Sends the rows with a quantity as a return document of the invoice.
        /// </summary>
        private async void ExecuteOnMenuCommand(object obj)
        {
            try
            {
                // Only rows with a positive quantity are sent. Each carries its group's article,
                // price, discount and line code, with the line code narrowed from long to int.
                var lines = Items.SelectMany(g => g.Where(i => i.QuantityStorno > 0).Select(i => new ReturIesireRequest.ReturIesireItem
                {
                    IdArticol = g.IdArticol,
                    Quantity = i.QuantityStorno,
                    Price = g.Pret,
                    Discount = g.Discount,
                    SimbolGestiune = i.SimbolGestiune,
                    CodLinieDocument = (int)g.CodLinie
                })).ToList();
                if (lines.Count == 0)
                {
                    await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Nu este nimic de returnat", "Bine");
                    return;
                }

                // Nothing is sent unless the user answers Yes.
                if (await QuestionDialog.Show(Application.Current.MainPage.Navigation, "Retur", "Trimiteți returul în WinMENTOR?") != DialogButtonType.Yes)
                    return;

                IsBusy = true;
                // The document is dated now, and its note names the invoice's series and number,
                // for example "Retur A 123".
                var response = await _service.ReturIesire(new ReturIesireRequest
                {
                    Cod = DataSource.Instance.CurrentWMFirma.Cod,
                    CodSubunitate = DataSource.Instance.CurrentSubunitate.Cod,
                    Luna = Utils.GetWinMENTORDirectoryFromDate(DateTime.Now),
                    Prescurtat = DataSource.Instance.CurrentWMFirma.Prescurtat,
                    IdClient = _factura.IDClient,
                    SediuPartener = _factura.IDSediu,
                    DataDocument = DateTime.Now,
                    SimbolMoneda = _factura.Moneda,
                    Notes = $"Retur {_factura.Serie} {_factura.Numar}",
                    Items = lines
                });
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                // Cleared before the result dialog so the busy state is off while it shows;
                // finally clears it again on every path.
                IsBusy = false;
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Retur", $"Retur generat: {response.Data.Serie} {response.Data.Numar}", "Bine");
                // The page is left only after a successful send; on an error the user stays on it.
                await App.HomeCoordinator.NavigationExtra.Navigation.PopAsync();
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
    }
}
