namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// The lines of one internal warehouse order under its header, for a grouped list.
/// </summary>
public class GroupedInternalGestOrderItemHeaderViewModel : GroupedInternalOrderItemHeaderViewModel<InternalGestOrderItemWithHeaderSelectedViewModel>
{
}
