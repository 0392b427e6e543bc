namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// Header of a production order; it is an internal order with a production state.
    /// </summary>
    public class WMComandaInternaProductieHeader : WMComandaInternaHeader
    {
        public enum StareEnum
        {
            Deschisa = 0,
            ComandaConfirmata = 1,
            ComandaLansata = 2,
            Inchisa = 3
        }

        public StareEnum Stare { get; set; }
    }
}
