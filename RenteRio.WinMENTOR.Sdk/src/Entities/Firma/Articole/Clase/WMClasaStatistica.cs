/*
 * A record with Cod, Denumire, Simbol, CodParinte and Nivel. ID is a read-only alias of Cod and
 * the text form is Denumire.
 */
using RenteRio.MVVM.Models;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase
{
    public class WMClasaStatistica : BaseModel
    {
        public override int ID { get => Cod; }
        public int Cod { get; set; }
        public string Denumire { get; set; }
        public string Simbol { get; set; }
        public int CodParinte { get; set; }
        public int Nivel { get; set; }

        /// <summary>
        /// Parameterless, so instances can be built with object initialisers.
        /// </summary>
        public WMClasaStatistica()
        {

        }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
