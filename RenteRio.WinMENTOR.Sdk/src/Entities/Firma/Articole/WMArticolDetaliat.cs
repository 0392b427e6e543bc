using RenteRio.MVVM.Models;
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole
{
    /// <summary>
    /// Detailed item record with price, stock, supplier, producer, certificate and lot data. ID has
    /// no field of its own and maps straight onto Cod, so the two always hold the same value.
    /// </summary>
    public class WMArticolDetaliat : BaseModel
    {
        /// <summary>
        /// Isntanta articolului
        /// </summary>
        public override int ID 
        { 
            get
            {
                // ID reads Cod directly, so the two can never disagree, whichever one was last
                // assigned.
                return Cod;
            }
            set
            {
                // Assigning ID writes Cod. Setting ID to 42 leaves Cod equal to 42, and setting
                // Cod changes ID the same way.
                Cod = value;
            }
        }

        /// <summary>
        /// Identificator unic
        /// </summary>
        public int Cod { get; set; }

        /// <summary>
        /// Denumirea articolului
        /// </summary>
        public string Denumire { get; set; }

        /// <summary>
        /// Codul intern al articolului
        /// </summary>
        public string CodIntern { get; set; }

        /// <summary>
        /// Codul extern al articolului
        /// </summary>
        public string CodExtern { get; set; }

        /// <summary>
        /// Unitatea de masura a articolului
        /// </summary>
        public int CodUM { get; set; }

        /// <summary>
        /// Numele unitatii de masura
        /// </summary>
        public string UM { get; set; }

        /// <summary>
        /// Pretul de vanzare al articolului
        /// </summary>
        public decimal PretVanzare { get; set; }

        /// <summary>
        /// Stocul disponibil
        /// </summary>
        public decimal Stoc { get; set; }

        /// <summary>
        /// Simbolul clasei
        /// </summary>
        public string SimbolClasa { get; set; }

        /// <summary>
        /// Denumirea clasei articolului
        /// </summary>
        public string DenumireClasa { get; set; }

        /// <summary>
        /// Codul fiscal al producatorului selectat
        /// </summary>
        public string CodFiscalProducator { get; set; }

        /// <summary>
        /// Codul intern al producatorului selectat
        /// </summary>
        public string CodInternProducator { get; set; }

        /// <summary>
        /// Codul extern al producatorului selectat
        /// </summary>
        public string CodExternProducator { get; set; }

        /// <summary>
        /// Denumirea producatorului selectat
        /// </summary>
        public string Producator { get; set; }

        /// <summary>
        /// Codul fiscal al furnizorului selectat
        /// </summary>
        public string CodFiscalFurnizor { get; set; }

        /// <summary>
        /// Codul extern al furnizorului selectat
        /// </summary>
        public string CodExternFurnizor { get; set; }

        /// <summary>
        /// Codul intern al furnizorului selectat
        /// </summary>
        public string CodInternFurnizor { get; set; }

        /// <summary>
        /// Denumirea furnizorului selectat
        /// </summary>
        public string Furnizor { get; set; }

        /// <summary>
        /// Simbolul gestiunii
        /// </summary>
        public string SimbolGestiune { get; set; }

        /// <summary>
        /// Denumirea gestiunii care apartine articolului
        /// </summary>
        public string Gestiune { get; set; }

        /// <summary>
        /// Tva-ul articolului
        /// </summary>
        public decimal TVA { get; set; }

        /// <summary>
        /// Identifica daca articolul este sau nu un serviciu
        /// </summary>
        public bool Serviciu { get; set; }

        /// <summary>
        /// Pretul articolului impreuna cu TVA
        /// </summary>
        public decimal PretTVA { get; set; }

        /// <summary>
        /// Seria articolului
        /// </summary>
        public string Seria { get; set; }

        /// <summary>
        /// TG
        /// </summary>
        public string TG { get; set; }

        /// <summary>
        /// Pretul de intrare
        /// </summary>
        public decimal PretIntrare { get; set; }

        /// <summary>
        /// ID-ul certificatului de conformitate
        /// </summary>
        public string IdCertificat { get; set; }

        /// <summary>
        /// Arata daca articolul este blocat
        /// </summary>
        public StareEnum Stare { get; set; }

        /// <summary>
        /// Numarul certificatului de conformitate
        /// </summary>
        public string NrCertificat { get; set; }

        /// <summary>
        /// Data certificatului de conformitate
        /// </summary>
        public DateTime? DataCertificat { get; set; }

        /// <summary>
        /// Provenienta certificatului
        /// </summary>
        public string ProvenientaCertificat { get; set; }

        /// <summary>
        /// Data productiei
        /// </summary>
        public DateTime? DataProductie { get; set; }

        /// <summary>
        /// Partenerul pentru care a fost emis certificatul
        /// </summary>
        public string PartenerCertificat { get; set; }

        /// <summary>
        /// Observatiile certificatului de conformitate
        /// </summary>
        public string ObservatiiCertificat { get; set; }

        /// <summary>
        /// Tara certificatului de conformitate
        /// </summary>
        public string TaraCertificat { get; set; }

        /// <summary>
        /// Locatia
        /// </summary>
        public string Locatie { get; set; }

        /// <summary>
        /// Stocul rezervat
        /// </summary>
        public decimal StocRezervat { get; set; }

        /// <summary>
        /// Data achizitei
        /// </summary>
        public DateTime? DataAchizitie { get; set; }

        /// <summary>
        /// Tipul contabil
        /// </summary>
        public string TipContabil { get; set; }

        /// <summary>
        /// Observatii asupra seriei
        /// </summary >
        public string ObservatiiSerii { get; set; }

        /// <summary>
        /// Simbolul clasei statistice
        /// </summary>
        public string SimbolClasaStat { get; set; }

        /// <summary>
        /// Denumirea clasei statistice
        /// </summary>
        public string DenumireClasaStatistica { get; set; }

        /// <summary>
        /// Codul de bare
        /// </summary>
        public string CodBare { get; set; }

        /// <summary>
        /// Masa articolului
        /// </summary>
        public string Masa { get; set; }

        /// <summary>
        /// Emulare
        /// </summary>
        public decimal Emulare { get; set; }
        /// <summary>
        /// Lock state of the item, held in Stare. Values follow declaration order, so Liber is 0
        /// and Blocat is 1. Reordering or inserting members changes the number behind each state
        /// wherever it is kept as an integer.
        /// </summary>
        public enum StareEnum
        {
            /// <summary>
            /// This is the zero value, so a newly created item is Liber until Stare is set
            /// explicitly.
            /// </summary>
            Liber,
            /// <summary>
            /// Value 1. Any integer can still be cast into Stare, so code reading it should not
            /// assume only Liber and Blocat occur.
            /// </summary>
            Blocat
        }
    }
}
