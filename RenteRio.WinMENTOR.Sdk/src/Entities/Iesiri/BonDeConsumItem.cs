/*
 * Plain line record with article, unit and amount members plus a set of Comanda members. Apart
 * from the four leading integers and the strings, every member is nullable, so a missing quantity
 * or price reads as null rather than zero.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    public class BonDeConsumItem
    {
        public int Cod { get; set; }
        public int CodParinte { get; set; }
        public int Index { get; set; }
        public int CodArticol { get; set; }
        public string CodInternArticol { get; set; }
        public string CodExternArticol { get; set; }
        public string Articol { get; set; }
        public int? CodUm { get; set; }
        public string UM { get; set; }
        /// <summary>
        /// Valoare and TVA are stored as given; nothing here computes them from Cantitate and Pret.
        /// </summary>
        public decimal? Cantitate { get; set; }
        public decimal? Pret { get; set; }
        public decimal? Valoare { get; set; }
        public decimal? TVA { get; set; }
        /// <summary>
        /// CODCOMANDA1 and CodComanda are separate members, and nothing here links them.
        /// </summary>
        public int? CODCOMANDA1 { get; set; }
        public int? CodArticolCmd { get; set; }
        public string ArticolCmd { get; set; }
        public int? CodUMCmd { get; set; }
        public string UMCmd { get; set; }
        public DateTime? DataComanda { get; set; }
        public string SerieComanda { get; set; }
        public int? NumarComanda { get; set; }
        public int? CodComanda { get; set; }
        public string GestiuneComanda { get; set; }
    }
}
