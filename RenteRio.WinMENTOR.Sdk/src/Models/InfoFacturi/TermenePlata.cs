/*
 * Holds one payment term with its Termen, Suma, ModPlata and remaining Sold.
 */
using System;

namespace RenteRio.WinMENTOR.Sdk.Models.InfoFacturi
{
    public class TermenePlata
    {
        public DateTime Termen { get; set; }
        public decimal Suma { get; set; }
        public string ModPlata { get; set; }
        public decimal Sold { get; set; }
    }
}
