using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;

namespace RenteRio.WinMENTOR.Sdk.Entities.Fidelity
{
    /// <summary>
    /// A fiscal receipt as the loyalty service reads it.
    /// </summary>
    public class BonFiscalFidelity : WMBonFiscal
    {
    }
}
