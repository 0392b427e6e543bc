/*
 * View model behind the customised delivery line editor. The line's properties are plain settable
 * values. Serials and QuantityAcceptedString hold what the user enters, and the add and delete
 * commands call OnSerialsChanged so the typed quantity follows the serials' sum. Saving packs the
 * line and its serials into a TALNORIOUpdateLiniiComenziRequest, sends it through the service for
 * the current company, then closes the modal page.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO.Requests;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels
{
    /// <summary>
    /// Editor of one customised delivery line: its accepted quantity (in the secondary unit) and
    /// up to ten serials with their quantities. Saving writes the line to the order and sends
    /// "DeliveryTalnorioItemModified", which the delivery answers by updating the line.
    /// </summary>
    public class TalnorioDeliveryEditItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Upper limit on the number of serials, enforced by the add command.
        /// </summary>
        private const int MaxSerials = 10;

        private readonly int _codComanda;
        private readonly ICIaSolnonorService _service;
        private string _quantityAcceptedString;

        public TalnorioDeliveryEditItemViewModel(int codComanda, ICIaSolnonorService service)
        {
            _codComanda = codComanda;
            _service = service;
            AddSerialCommand = new BaseCommand(ExecuteAddSerialCommand);
            DeleteSerialCommand = new BaseCommand(obj =>
            {
                // The parameter must be a Guid. An unknown id removes nothing, and the total is
                // recomputed either way.
                Serials.Remove(Serials.FirstOrDefault(x => x.Id == (Guid)obj));
                OnSerialsChanged();
            });
            SaveCommand = new BaseCommand(ExecuteSaveCommand);
            // Closes the top modal page without saving.
            CloseCommand = new BaseCommand(async obj => await Application.Current.MainPage.Navigation.PopModalAsync());
        }

        public ICommand AddSerialCommand { get; private set; }
        public ICommand DeleteSerialCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        public int Cod { get; set; }
        public string ArticleName { get; set; }
        public int CodUmPrincipala { get; set; }
        public int CodUmSecundara { get; set; }
        public DateTime DeliveryTime { get; set; }
        public string ExternalCode { get; set; }
        public int IdArticle { get; set; }
        public int IdArticleObject { get; set; }
        public string InternalCode { get; set; }
        public decimal ParitateUmSecundara { get; set; }
        public decimal QuantityOrdered { get; set; }
        public string UmPrincipala { get; set; }
        public string UmSecundara { get; set; }

        public ObservableCollection<TalnorioDeliveryEditSerialViewModel> Serials { get; } = new ObservableCollection<TalnorioDeliveryEditSerialViewModel>();

        /// <summary>
        /// The accepted quantity as typed, in the secondary unit.
        /// </summary>
        public string QuantityAcceptedString
        {
            get => _quantityAcceptedString;
            set
            {
                SetObservedProperty(ref _quantityAcceptedString, value);
                // QuantityAccepted is computed from this text, so its change is announced too.
                OnPropertyChanged(nameof(QuantityAccepted));
            }
        }

        /// <summary>
        /// The accepted quantity in the main unit.
        /// </summary>
        public decimal QuantityAccepted
        {
            get
            {
                // Text that does not parse in the current culture counts as 0. With
                // ParitateUmSecundara 4, typing 2.5 gives 10; a parity of 0 or less leaves the
                // typed value unchanged.
                decimal.TryParse(QuantityAcceptedString, NumberStyles.Number, CultureInfo.CurrentCulture, out var quantity);
                return ParitateUmSecundara > 0 ? quantity * ParitateUmSecundara : quantity;
            }
        }

        /// <summary>
        /// With serials, the accepted quantity is their sum.
        /// </summary>
        public void OnSerialsChanged()
        {
            // Serial quantities are summed: 3 and 2 give the text "5", which QuantityAccepted then
            // multiplies by the parity. With no serials left, the typed text stays as it was.
            if (Serials.Count > 0)
                QuantityAcceptedString = Serials.Sum(x => x.Cantitate).ToString(CultureInfo.CurrentCulture);
        }

        private async void ExecuteAddSerialCommand(object obj)
        {
            // The eleventh serial is refused with a warning instead of opening the editor.
            if (Serials.Count >= MaxSerials)
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", $"Se pot adăuga cel mult {MaxSerials} serii", "Bine");
                return;
            }

            var dlg = new TalnorioDeliverySerialEditView(null, 0);
            // Only Save adds the serial.
            if (await dlg.Show(Application.Current.MainPage.Navigation, true) != DialogButtonType.Save)
                return;

            // Serial and lot are kept joined in one string; saving splits the last character back
            // off as the lot.
            Serials.Add(new TalnorioDeliveryEditSerialViewModel(this) { Serial = dlg.Serial + dlg.Lot, Cantitate = dlg.Cantitate });
            OnSerialsChanged();
        }

        private async void ExecuteSaveCommand(object obj)
        {
            try
            {
                // IsBusy stays set for the whole call and is cleared in finally, on failure as
                // well.
                IsBusy = true;
                var data = new TALNORIOUpdateLiniiComenziRequest.Data
                {
                    CodComanda = _codComanda,
                    CodLinieComanda = Cod,
                    IDArticol = IdArticle.ToString(),
                    CantAcceptat = QuantityAccepted,
                    TermenLivrare = DeliveryTime
                };
                // Serial i goes to the numbered slots S{i} (production date), LOT{i} and C{i}.
                var serials = Serials.ToArray();
                for (int i = 0; i < serials.Length; i++)
                {
                    var serial = serials[i].Serial ?? string.Empty;
                    // The serial without its last character is parsed as the S value: "12345A"
                    // gives 12345 and lot "A". A one-character serial is parsed whole with no lot,
                    // and text that is not a number gives 0.
                    int.TryParse(serial.Length > 1 ? serial.Substring(0, serial.Length - 1) : serial, out var s);
                    // Slots are found by name through reflection, so each i + 1 must match a
                    // property of Data.
                    typeof(TALNORIOUpdateLiniiComenziRequest.Data).GetProperty($"S{i + 1}").SetValue(data, (int?)s);
                    typeof(TALNORIOUpdateLiniiComenziRequest.Data).GetProperty($"LOT{i + 1}").SetValue(data, serial.Length > 1 ? serial.Substring(serial.Length - 1) : null);
                    typeof(TALNORIOUpdateLiniiComenziRequest.Data).GetProperty($"C{i + 1}").SetValue(data, (decimal?)serials[i].Cantitate);
                }

                // The request carries only this one line, for the company currently selected in
                // DataSource.
                var response = await _service.UpdateOrder(new TALNORIOUpdateLiniiComenziRequest
                {
                    CodFirma = DataSource.Instance.CurrentWMFirma.Cod,
                    Request = new[] { data }
                });
                // A failed HTTP call and a rejection reported in the response body both become
                // exceptions. The catch then shows them, and the page stays open.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(response.StatusMessage);
                if (!response.Data.Success)
                    throw new Exception(response.Data.ErrorMessage);

                // The message is sent before the page closes, with this view model as the sender.
                MessagingCenter.Send(this, "DeliveryTalnorioItemModified");
                await Application.Current.MainPage.Navigation.PopModalAsync();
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
