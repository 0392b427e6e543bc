using RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Items;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.General
{
    /// <summary>
    /// An article of a general consumption voucher: the same line as an additional voucher's, with
    /// its delivery warehouse, quantity and price.
    /// </summary>
    public class BonDeConsumItemGeneralViewModel : BonDeConsumItemAditionalViewModel
    {
    }
}
