using RenteRio.SQLite.Attributes;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    /// <summary>
    /// Partner class within a hierarchy. CodParinte points to the parent class's Cod, and Nivel
    /// gives the depth.
    /// </summary>
    public class WMClasaPartener
    {
        /// <summary>
        /// Identificator unic
        /// </summary>
        public int Cod { get; set; }

        /// <summary>
        /// Simbolul clasei partenerului
        /// </summary>
        public string Simbol { get; set; }

        /// <summary>
        /// Denumirea clasei
        /// </summary>
        public string Denumire { get; set; }

        /// <summary>
        /// Nivelul ierarhic
        /// </summary>
        public int Nivel { get; set; }

        /// <summary>
        /// Numarul conturilor analitice atribuite clasei
        /// </summary>
        public int NrAnalitice { get; set; }

        /// <summary>
        /// Clasa parinte
        /// </summary>
        public int CodParinte { get; set; }

        /// <summary>
        /// Displayed by Denumire, not Simbol, so classes sharing a name look identical in lists.
        /// </summary>
        public override string ToString() => Denumire;
    }
}
