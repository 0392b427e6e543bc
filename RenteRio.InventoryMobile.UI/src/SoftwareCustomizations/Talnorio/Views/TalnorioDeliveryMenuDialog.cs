/*
 * Declares the delivery menu as a title and three entries. Each entry pairs a MenuItem value with
 * the label shown for it, and the entries are passed to BaseMenuDialog in the order listed.
 */
using RenteRio.InventoryMobile.UI.Dialogs;

namespace RenteRio.InventoryMobile.UI.SoftwareCustomizations.Talnorio.Views
{
    /// <summary>
    /// Menu of a customised delivery.
    /// </summary>
    public class TalnorioDeliveryMenuDialog : BaseMenuDialog<TalnorioDeliveryMenuDialog.MenuItem>
    {
        public TalnorioDeliveryMenuDialog() : base("Livrare",
            (MenuItem.btnAddSerialLot, "Adaugă serie / lot"),
            (MenuItem.ModificaExtendedComandaFields, "Paleți și observații"),
            (MenuItem.Finalizare, "Finalizare"))
        {
        }

        /// <summary>
        /// The values serve as the menu's keys, each paired with its label in the constructor.
        /// </summary>
        public enum MenuItem
        {
            btnAddSerialLot,
            ModificaExtendedComandaFields,
            Finalizare
        }
    }
}
