/*
 * Lists a line's serials in a CollectionView bound to Serials and shows a running total. Row taps
 * and swipes call OpenCommand and DeleteSerialCommand with the row's Id. The add button and
 * OpenCommand both go through EditSerial, which opens the serial editor and copies its values
 * back. The caller reads Quantity and SaveOutDocumentLineSerieDtos after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates;
using RenteRio.InventoryMobile.UI.ViewModels.OutDocuments;
using RenteRio.WinMENTOR.API.Models.Enums;
using RenteRio.WinMENTOR.API.Models.Iesiri;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Edits the serials (or packages) of an out document line: tap a row to change it, swipe it
    /// to delete it, add new ones. Saving closes with Negative; Quantity and
    /// SaveOutDocumentLineSerieDtos then hold the line's new total and serials.
    /// </summary>
    public class OutDocumentEditItemView : BaseMessageDialog
    {
        /// <summary>
        /// True only for package lines. It is passed to the serial editor and to each new row.
        /// </summary>
        private readonly bool _showQuantity;

        public OutDocumentEditItemView(SerialTypeEnum serialType, string articleName, string measureUnit, decimal quantityAccepted, OutDocumentEditItemSerialViewModel[] series)
            : base(DialogIcon.Edit, (DialogButtonType.Negative, "Salvează"), (DialogButtonType.Cancel, "Renunță"))
        {
            Title = articleName;
            CanGoBack = true;
            _showQuantity = serialType == SerialTypeEnum.Packages;
            // A null array starts the list empty.
            Serials = new ObservableCollection<OutDocumentEditItemSerialViewModel>(series ?? Array.Empty<OutDocumentEditItemSerialViewModel>());

            // The parameter must be a Guid. An id with no matching row gives null, which
            // EditSerial treats as a new serial.
            OpenCommand = new BaseCommand(obj => EditSerial(Serials.FirstOrDefault(x => x.Id == (Guid)obj)));
            DeleteSerialCommand = new BaseCommand(obj => Serials.Remove(Serials.FirstOrDefault(x => x.Id == (Guid)obj)));

            var total = new Label { FontAttributes = FontAttributes.Bold };
            total.SetBinding(Label.TextProperty, new Binding(nameof(Quantity), source: this, stringFormat: "Total: {0:0.00} " + measureUnit));
            // Adding or removing rows refreshes the total. Edits to an existing row do not raise
            // this event, so EditSerial raises the change itself.
            Serials.CollectionChanged += (s, e) => OnPropertyChanged(nameof(Quantity));

            var add = new Button { Text = "Adaugă serie", Command = new BaseCommand(obj => EditSerial(null)) };

            var list = new CollectionView
            {
                HeightRequest = 300,
                ItemsSource = Serials,
                ItemTemplate = new DataTemplate(() => new OutDocumentEditItemSerialRowCollectionItemView())
            };

            Content = new StackLayout
            {
                Padding = new Thickness(10, 0),
                Children = { new Label { Text = $"Cantitate acceptată: {quantityAccepted:0.00} {measureUnit}" }, total, list, add }
            };
        }

        public ICommand OpenCommand { get; private set; }

        public ICommand DeleteSerialCommand { get; private set; }

        public ObservableCollection<OutDocumentEditItemSerialViewModel> Serials { get; }

        /// <summary>
        /// Sum of the row quantities. For example, rows of 2 and 1.5 give 3.5, shown as "Total:
        /// 3.50" followed by the unit.
        /// </summary>
        public decimal Quantity => (decimal)Serials.Sum(x => x.Quantity);

        /// <summary>
        /// Built anew on each read from the current rows.
        /// </summary>
        public List<SaveOutDocumentLineSerieDto> SaveOutDocumentLineSerieDtos => Serials.Select(x => new SaveOutDocumentLineSerieDto
        {
            Serie = x.Serial,
            Cant = x.Quantity,
            DataProd = x.ProductionDate,
            DataExpirare = x.ExpirationDate,
            Observatii = x.Observations
        }).ToList();

        /// <summary>
        /// Opens the serial editor on the given serial, or on a new one (quantity 1) when null.
        /// </summary>
        private async void EditSerial(OutDocumentEditItemSerialViewModel serial)
        {
            // A new serial opens with quantity 1 and empty fields.
            var dlg = new OutDocumentItemSerialEditView(Title, serial?.Serial, serial?.Quantity ?? 1, _showQuantity,
                serial?.ProductionDate, serial?.ExpirationDate, serial?.Observations);
            // Only Finalize applies the changes; any other button leaves the row and the list
            // untouched.
            if (await dlg.Show(Navigation) != DialogButtonType.Finalize)
                return;

            // A new row is added only after confirmation, so cancelling never leaves an empty row
            // behind.
            if (serial == null)
            {
                serial = new OutDocumentEditItemSerialViewModel { ShowQuantity = _showQuantity };
                Serials.Add(serial);
            }

            serial.Serial = dlg.Serial;
            serial.Quantity = dlg.Cantitate;
            serial.ProductionDate = dlg.ProductionDate;
            serial.ExpirationDate = dlg.ExpirationDate;
            serial.Observations = dlg.Observations;
            OnPropertyChanged(nameof(Quantity));
        }
    }
}
