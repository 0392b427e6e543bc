namespace RenteRio.InventoryMobile.UI.ViewModels.Deliveries
{
    /// <summary>
    /// A delivery line's delivered quantity against the accepted one.
    /// </summary>
    public enum DeliveryLineQuantityStatus
    {
        Zero,
        Low,
        Normal,
        High
    }
}
