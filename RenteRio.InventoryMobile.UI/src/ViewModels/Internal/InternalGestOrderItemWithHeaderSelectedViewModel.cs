namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// A selectable line of an internal warehouse order.
/// </summary>
public class InternalGestOrderItemWithHeaderSelectedViewModel : InternalOrderItemWithHeaderSelectedViewModel
{
}
