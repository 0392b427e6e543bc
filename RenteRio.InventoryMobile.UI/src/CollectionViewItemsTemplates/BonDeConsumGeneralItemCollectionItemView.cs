namespace RenteRio.InventoryMobile.UI.CollectionViewItemsTemplates
{
    /// <summary>
    /// An article of a general consumption voucher: the same card as an additional voucher's
    /// article, with its delete button on swipe.
    /// </summary>
    public class BonDeConsumGeneralItemCollectionItemView : BonDeConsumAditionalItemCollectionItemView
    {
    }
}
