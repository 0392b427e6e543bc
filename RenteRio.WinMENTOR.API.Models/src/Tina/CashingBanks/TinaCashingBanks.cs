/*
 * Lists a bank entry with a description, a CodWME code and an optional IdTina, which may be null.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.CashingBanks
{
    using global::System;

    public class TinaCashingBanks
    {
        public string Description { get; set; }

        public int CodWME { get; set; }

        public int? IdTina { get; set; }
    }
}
