namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// The lines of one internal production order under its header, for a grouped list.
/// </summary>
public class GroupedInternalProdOrderItemHeaderViewModel : GroupedInternalOrderItemHeaderViewModel<InternalProdOrderItemWithHeaderSelectedViewModel>
{
}
