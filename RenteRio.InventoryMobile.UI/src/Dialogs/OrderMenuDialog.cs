/*
 * Offers the actions on an order being edited as a titled menu, and the choice comes back as a
 * MenuItem value.
 */
using RenteRio.InventoryMobile.Core.Contracts.Orders;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Menu of an order being edited.
    /// </summary>
    public class OrderMenuDialog : BaseMenuDialog<OrderMenuDialog.MenuItem>
    {
        /// <summary>
        /// Entries appear in the order listed, each paired with its label.
        /// </summary>
        public OrderMenuDialog(Order order) : base("Comandă",
            (MenuItem.SearchCustomer, "Client"),
            (MenuItem.Obs, "Observații"),
            (MenuItem.SetPager, "Pager"),
            (MenuItem.SendOrder, "Trimite comanda"),
            (MenuItem.ExportToWM, "Export în WinMENTOR"),
            (MenuItem.MarkOrderAsProcessed, "Marchează ca procesată"),
            (MenuItem.Call, "Apel client"))
        {
        }

        /// <summary>
        /// One value for each menu entry; the pairs above tie each value to its text.
        /// </summary>
        public enum MenuItem
        {
            SearchCustomer,
            Obs,
            SetPager,
            SendOrder,
            ExportToWM,
            MarkOrderAsProcessed,
            Call
        }
    }
}
