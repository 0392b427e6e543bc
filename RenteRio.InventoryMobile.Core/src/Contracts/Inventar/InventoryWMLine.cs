/*
 * Maps one barcode to an article key. Inventory keeps these in WMLines.
 */
namespace RenteRio.InventoryMobile.Core.Contracts.Inventar
{
    public class InventoryWMLine
    {
        public int FKeyArticle { get; set; }
        public string BarCode { get; set; }
    }
}
