using RenteRio.InventoryMobile.UI.Dialogs;

namespace RenteRio.InventoryMobile.UI.Pages
{
    /// <summary>
    /// Menu of a delivery's out document: export it to WinMENTOR as an invoice, a fiscal receipt or
    /// a delivery note, or print the control document.
    /// </summary>
    public class DeliveryOutDocumentMenuDialog : BaseMenuDialog<DeliveryOutDocumentMenuDialog.MenuItem>
    {
        public DeliveryOutDocumentMenuDialog() : base("Document livrare",
            (MenuItem.ExportFactura, "Generare factură"),
            (MenuItem.ExportBonFiscal, "Generare bon fiscal"),
            (MenuItem.ExportAviz, "Generare aviz"),
            (MenuItem.ImprimareDocumentControl, "Imprimare document control"))
        {
        }

        public enum MenuItem
        {
            ExportFactura,
            ExportBonFiscal,
            ExportAviz,
            ImprimareDocumentControl
        }
    }
}
