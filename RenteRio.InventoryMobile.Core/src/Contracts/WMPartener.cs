/*
 * A partner record whose ID is a full alias of Cod. Setting either one changes both. Its text form
 * is Denumire alone.
 */
using RenteRio.MVVM.Models;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class WMPartener : BaseModel
    {
        /// <summary>
        /// Forwards both get and set to Cod, so no separate ID value is stored.
        /// </summary>
        public override int ID
        {
            get => Cod;
            set => Cod = value;
        }
        public int Cod { get; set; }
        public string Denumire { get; set; }
        public string CodFiscal { get; set; }
        public string RegCom { get; set; }
        public string CodIntern { get; set; }
        public string CodExtern { get; set; }
        public int FKeyLocalit { get; set; }
        public string DenLocalit { get; set; }
        public string Autorizatie { get; set; }
        public string Observatii { get; set; }
        public string DescriereSuplimentara { get; set; }
        public int FKeyClasa { get; set; }
        public int FKeyAgent { get; set; }
        public int ZileScadenta { get; set; }
        public bool Blocat { get; set; }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
