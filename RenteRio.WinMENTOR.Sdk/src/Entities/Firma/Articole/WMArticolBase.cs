namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    /// <summary>
    /// The least an article list entry carries: its code and name.
    /// </summary>
    public class WMArticolBase
    {
        public int Cod { get; set; }
        public string Denumire { get; set; }

        public override string ToString() => Denumire;
    }
}
