/*
 * Holds one reception line for the reception list: the article, its unit, the document and
 * received quantities, packages, promised amount, serial type and serials. Only Quantity raises
 * change notifications, so it is the one value that bindings see change after the row is shown.
 */
using System.Collections.Generic;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.Essentials.MVVM.Base;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    /// <summary>
    /// One line of a reception. Tapping it sends "ReceptionEditItem" with the line's code, which
    /// the reception answers by opening the line's article.
    /// </summary>
    public class ReceptionItemViewModel : BaseViewModel
    {
        private decimal _quantity;

        public ReceptionItemViewModel(bool showDocumentQuantity)
        {
            ShowDocumentQuantity = showDocumentQuantity;
            // CodIntr1 is read when the row is tapped, not when the command is built, so the value
            // assigned later is the one that gets sent.
            OnTapCommand = new BaseCommand(obj => MessagingCenter.Send(this, "ReceptionEditItem", CodIntr1));
        }

        public ICommand OnTapCommand { get; private set; }

        public bool ShowDocumentQuantity { get; }

        public int CodIntr1 { get; set; }

        public long CodObiect { get; set; }

        public string Denumire { get; set; }

        public string UM { get; set; }

        public decimal DocumentQuantity { get; set; }

        public decimal Quantity
        {
            get => _quantity;
            set => SetObservedProperty(ref _quantity, value);
        }

        public decimal Pachete { get; set; }

        public decimal Promise { get; set; }

        public ReceptionItemContract.SerialTypeEnum TipSerie { get; set; }

        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<ReceptionItemSerialViewModel> Serials { get; set; }
    }
}
