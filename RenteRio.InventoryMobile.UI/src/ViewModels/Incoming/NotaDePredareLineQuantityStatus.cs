namespace RenteRio.InventoryMobile.UI.ViewModels.Incoming
{
    /// <summary>
    /// A hand-over note line's quantity against the ordered one.
    /// </summary>
    public enum NotaDePredareLineQuantityStatus
    {
        Zero,
        Low,
        Normal,
        High
    }
}
