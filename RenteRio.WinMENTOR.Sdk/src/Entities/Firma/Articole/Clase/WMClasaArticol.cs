/*
 * Models an article class by code, name and parent code, with ID mirroring Cod.
 */
using RenteRio.MVVM.Models;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole.Clase
{
    public class WMClasaArticol : BaseModel
    {
        /// <summary>
        /// Only the getter is overridden here, so reading ID always yields the current Cod.
        /// </summary>
        public override int ID { 
            get
            {
                return Cod;
            }
        }
        public int Cod { get; set; }
        public string Denumire { get; set; }
        
        /// <summary>
        /// Codul clasei parinte
        /// </summary>
        public int CodParinte { get; set; }

        public override string ToString() => Denumire;
    }
}
