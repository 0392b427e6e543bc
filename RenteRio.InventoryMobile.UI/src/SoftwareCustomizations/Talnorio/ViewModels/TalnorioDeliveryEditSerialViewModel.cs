/*
 * Holds one serial row of the line editor and lets the user change it in a modal dialog. The open
 * command shows TalnorioDeliverySerialEditView filled with the current serial and quantity. Only
 * when that dialog closes with Save are both values copied back and the parent item told through
 * OnSerialsChanged. The production date is not stored: it is derived from the serial each time it
 * is read.
 */
using System;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO;
using RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.ViewModels
{
    /// <summary>
    /// A serial of the line being edited; opening it edits its lot and quantity.
    /// </summary>
    public class TalnorioDeliveryEditSerialViewModel : RenteRio.Essentials.MVVM.Base.BaseViewModel
    {
        private readonly TalnorioDeliveryEditItemViewModel _parent;
        private string _serial;
        private decimal _cantitate;

        public TalnorioDeliveryEditSerialViewModel(TalnorioDeliveryEditItemViewModel parent)
        {
            _parent = parent;
            OpenCommand = new BaseCommand(ExecuteOpenCommand);
        }

        /// <summary>
        /// Set once per instance, so each row keeps its own identity even when two rows carry the
        /// same serial.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        public ICommand OpenCommand { get; private set; }

        public string Serial
        {
            get => _serial;
            set
            {
                SetObservedProperty(ref _serial, value);
                // DataProductie has no field of its own, so raising its change here makes bound
                // views re-read the date derived from the new serial.
                OnPropertyChanged(nameof(DataProductie));
            }
        }

        public decimal Cantitate { get => _cantitate; set => SetObservedProperty(ref _cantitate, value); }

        public DateTime? DataProductie => Utils.GetProductionDateFromSerial(Serial);

        private async void ExecuteOpenCommand(object obj)
        {
            var dlg = new TalnorioDeliverySerialEditView(Serial, Cantitate);
            // Any result other than Save, such as a cancel, leaves the row and the parent
            // untouched.
            if (await dlg.Show(Application.Current.MainPage.Navigation, true) != DialogButtonType.Save)
                return;

            Serial = dlg.Serial;
            Cantitate = dlg.Cantitate;
            // Called after both values are set, so the parent sees the finished edit and not half
            // of it.
            _parent.OnSerialsChanged();
        }
    }
}
