/*
 * Asks which kind of consumption voucher to create and returns the choice as a MenuItem value.
 */
namespace RenteRio.InventoryMobile.UI.Dialogs
{
    /// <summary>
    /// Asks which kind of consumption voucher to create.
    /// </summary>
    public class TipBonDeConsumMenuDialog : BaseMenuDialog<TipBonDeConsumMenuDialog.MenuItem>
    {
        /// <summary>
        /// The three entries appear in this order, each paired with its label.
        /// </summary>
        public TipBonDeConsumMenuDialog() : base("Tip bon de consum",
            (MenuItem.DeBaza, "Bon de consum de bază"),
            (MenuItem.Aditional, "Bon de consum adițional"),
            (MenuItem.General, "Bon de consum general"))
        {
        }

        public enum MenuItem
        {
            DeBaza,
            Aditional,
            General
        }
    }
}
