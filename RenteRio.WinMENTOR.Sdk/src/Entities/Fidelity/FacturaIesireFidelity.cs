using RenteRio.WinMENTOR.Sdk.Entities.Iesiri;

namespace RenteRio.WinMENTOR.Sdk.Entities.Fidelity
{
    /// <summary>
    /// A sales invoice as the loyalty service reads it.
    /// </summary>
    public class FacturaIesireFidelity : FacturaIesire
    {
    }
}
