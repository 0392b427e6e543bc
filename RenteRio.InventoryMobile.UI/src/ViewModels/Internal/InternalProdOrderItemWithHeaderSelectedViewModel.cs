using System.Collections.Generic;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// A selectable finished product of an internal production order, with the materials its recipe
/// consumes.
/// </summary>
public class InternalProdOrderItemWithHeaderSelectedViewModel : InternalOrderItemWithHeaderSelectedViewModel
{
    public List<InternalProdOrderMatItemViewModel> Materiale { get; set; } = new List<InternalProdOrderMatItemViewModel>();
}
