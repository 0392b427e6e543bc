using RenteRio.MVVM.Models;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMClasaStatisticaArticol : BaseModel
    {
        /// <summary>
        /// ID is read-only and always returns Cod, so Cod is the only way to change it.
        /// </summary>
        public override int ID { get => Cod; }
        public int Cod { get; set; }
        public string Denumire { get; set; }
        public string Simbol { get; set; }
        public int CodParinte { get; set; }
        public int Nivel { get; set; }

        public WMClasaStatisticaArticol()
        {

        }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
