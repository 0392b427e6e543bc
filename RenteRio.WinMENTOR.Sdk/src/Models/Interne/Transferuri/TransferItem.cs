/*
 * One line of a transfer, with identifiers and optional order links. Nullable members such as
 * Cantitate, Pret and the order fields can be null, while Cod, CodParinte, Index and CodArticol
 * always hold a value, zero by default.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
    public class TransferItem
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
        /// Nullable decimals let a missing quantity, price, value or TVA be told apart from zero.
        /// </summary>
        public decimal? Cantitate { get; set; }
        public decimal? Pret { get; set; }
        public decimal? Valoare { get; set; }
        public decimal? TVA { get; set; }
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
