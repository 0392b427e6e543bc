namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// A material of a production order line: the recipe quantity is per unit of the finished product.
/// </summary>
public class InternalProdOrderMatItemViewModel : InternalOrderItemWithHeaderSelectedViewModel
{
    public int CodProdMat { get; set; }

    public decimal? CantitateReteta { get; set; }
}
