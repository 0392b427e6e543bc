using System;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri.BonuriDeConsum.Baza
{
    /// <summary>
    /// A node of the base consumption voucher's flat list: an order, a product of it or a material
    /// of the product, each with its own id.
    /// </summary>
    public interface IBonDeConsumBazaHierarchyItem
    {
        Guid Id { get; }
    }
}
