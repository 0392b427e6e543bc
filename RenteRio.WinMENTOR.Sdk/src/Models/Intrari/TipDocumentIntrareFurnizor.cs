/*
 * Seven-value enum that IDataSource.ImportIntrariFurnizori takes as its first parameter, alongside
 * a Document array.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.Intrari
{
    public enum TipDocumentIntrareFurnizor
    {
        FacturaIntrare,
        AvizIntrare,
	    Invoice,
	    FacturaInAsteptare,
	    AvizLaFacturaInAsteptare,
	    FacturaLaAviz,
        BonFiscal,
    }
}
