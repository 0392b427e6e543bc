namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// One line of an internal order: a sales-order line with the line's default warehouse and
    /// account.
    /// </summary>
    public class WMComandaInternaItem : WMComandaItem
    {
        public int CodGestiuneImplicita { get; set; }
        public string SimbolGestiuneImplicita { get; set; }
        public int CodContImplicit { get; set; }
    }
}
