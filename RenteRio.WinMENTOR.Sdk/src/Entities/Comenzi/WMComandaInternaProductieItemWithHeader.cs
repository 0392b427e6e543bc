namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// One production-order row with its order's header. A product row and its material rows
    /// share CodItem; ArticleType tells them apart and CodProdMat names the row itself.
    /// </summary>
    public class WMComandaInternaProductieItemWithHeader : WMComandaInternaItemWithHeader
    {
        public int CodProdMat { get; set; }
        public Common.TipArticolComandaInterna ArticleType { get; set; }
        /// <summary>
        /// Quantity of this material that the recipe needs for the product.
        /// </summary>
        public decimal CantitateReteta { get; set; }
    }
}
