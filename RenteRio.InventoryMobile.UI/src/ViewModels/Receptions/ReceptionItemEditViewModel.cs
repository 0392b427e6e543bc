/*
 * Backs the page that edits one reception line, together with its serial entry. The add-serial
 * command opens a modal serial page. The coordinator later sends the saved serial back as
 * "ReceptionItemSerialEditSaved", which appends a row to Serials, and that collection change
 * refreshes Quantity. Save checks the typed quantity only for lines without serials, then signals
 * closing. The message subscription lasts from construction until OnDispose.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.InventoryMobile.UI.Navigations;
using RenteRio.InventoryMobile.UI.Views.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    /// <summary>
    /// Editor of one reception line: the quantity is typed for an article without serials, and is
    /// the sum of the serial rows otherwise. Save and Close send "ReceptionEditItemClose" with true
    /// or false; the coordinator closes the page and hands a saved line back to the reception.
    /// </summary>
    public class ReceptionItemEditViewModel : BaseViewModel
    {
        private string _quantityString;

        public ReceptionItemEditViewModel(bool showDocumentQuantity)
        {
            ShowDocumentQuantity = showDocumentQuantity;
            // For serial lines Quantity is a sum over Serials, so every add or removal re-notifies
            // it; editing an existing row's quantity does not raise this event.
            Serials.CollectionChanged += (s, e) => OnPropertyChanged(nameof(Quantity));

            AddSerialCommand = new BaseCommand(ExecuteAddSerialCommand);
            SaveCommand = new BaseCommand(ExecuteSaveCommand);
            CloseCommand = new BaseCommand(obj => MessagingCenter.Send(this, "ReceptionEditItemClose", false));

            MessagingCenter.Subscribe<HomeCoordinator, ReceptionsItemSerialEditViewModel>(this, "ReceptionItemSerialEditSaved", OnSerialSaved);
        }

        public ICommand AddSerialCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        public bool ShowDocumentQuantity { get; }

        public int CodIntr1 { get; set; }
        public string Denumire { get; set; }
        public string UM { get; set; }
        public decimal DocumentQuantity { get; set; }
        public decimal Pachete { get; set; }
        public decimal Promise { get; set; }
        public bool UseDataExpirare { get; set; }
        public ReceptionItemContract.SerialTypeEnum TipSerie { get; set; }

        public ObservableCollection<ReceptionItemSerialViewModel> Serials { get; } = new ObservableCollection<ReceptionItemSerialViewModel>();

        public string QuantityString
        {
            get => _quantityString;
            set
            {
                SetObservedProperty(ref _quantityString, value);
                // Quantity is derived from this text, so it is re-notified on every edit.
                OnPropertyChanged(nameof(Quantity));
            }
        }

        public decimal Quantity
        {
            get
            {
                // Any type other than FaraSerie uses the serial rows and ignores QuantityString;
                // for example, rows of 2 and 3 give 5.
                if (TipSerie != ReceptionItemContract.SerialTypeEnum.FaraSerie)
                    return Serials.Sum(x => x.Quantity);

                // Parsed with the device culture, so in a comma-decimal culture "1,5" gives 1.5;
                // empty or invalid text gives 0 instead of an error.
                return decimal.TryParse(QuantityString, NumberStyles.Number, CultureInfo.CurrentCulture, out var quantity) ? quantity : 0;
            }
        }

        /// <summary>
        /// Opens the serial editor with the given quantity (1 when none is given).
        /// </summary>
        private async void ExecuteAddSerialCommand(object obj)
        {
            try
            {
                var serial = new ReceptionsItemSerialEditViewModel(UseDataExpirare)
                {
                    QuantityString = Convert.ToDecimal(obj ?? 1m, CultureInfo.InvariantCulture).ToString(CultureInfo.CurrentCulture)
                };
                var page = new ReceptionItemSerialPage { BindingContext = serial };
                // Pushed modally without animation on the coordinator's navigation; the method
                // does not wait for the serial, which arrives later as a message.
                await App.HomeCoordinator.NavigationExtra.Navigation.PushModalAsync(page, false);
            }
            catch (Exception ex)
            {
                await App.ExceptionHandler(ex);
            }
        }

        private async void ExecuteSaveCommand(object obj)
        {
            // Uses the same parse as Quantity, so empty or malformed text blocks saving while a
            // typed 0 passes; serial lines save with whatever rows they have.
            if (TipSerie == ReceptionItemContract.SerialTypeEnum.FaraSerie && !decimal.TryParse(QuantityString, NumberStyles.Number, CultureInfo.CurrentCulture, out _))
            {
                await InformationDialog.Show(Application.Current.MainPage.Navigation, "Atenție!", "Cantitate incorectă", "Bine");
                return;
            }

            MessagingCenter.Send(this, "ReceptionEditItemClose", true);
        }

        private void OnSerialSaved(HomeCoordinator sender, ReceptionsItemSerialEditViewModel serial)
        {
            // Copies the editor's values into a new row; the row's LocationId stays null.
            Serials.Add(new ReceptionItemSerialViewModel
            {
                Serial = serial.Serial,
                Quantity = serial.Quantity,
                ExpirationDate = serial.ExpirationDate,
                ProductionDate = serial.ProductionDate,
                UseDataExpirare = serial.UseDataExpirare
            });
        }

        protected override void OnDispose()
        {
            // Uses the same key and types as the constructor's Subscribe call, so that this
            // instance stops receiving saved serials after disposal.
            MessagingCenter.Unsubscribe<HomeCoordinator, ReceptionsItemSerialEditViewModel>(this, "ReceptionItemSerialEditSaved");
            base.OnDispose();
        }
    }
}
