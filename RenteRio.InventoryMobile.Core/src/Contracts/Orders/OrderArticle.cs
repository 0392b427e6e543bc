/*
 * Wraps a WMArticol for order entry. ID, name, codes and unit read and write straight through to
 * Articol, so Articol must be assigned before any of them is used. Prices, discount, VAT and
 * quantities are kept here instead.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using RenteRio.MVVM.Models;

namespace RenteRio.InventoryMobile.Core.Contracts.Orders
{
    public class OrderArticle : BaseModel
    {
        public WMArticol Articol;

        public override int ID { 
            get => Articol.ID; 
            set => Articol.ID = value;
        }
        public string Denumire { get => Articol.Denumire; }
        public string CodIntern { get => Articol.CodIntern; }
        public string CodExtern { get => Articol.CodExtern; }
        public string UM { get => Articol.UM; }
        public string DiscountName { get; set; }
        public double Discount { get; set; }
        public double PretVanzare { get; set; }
        public double PretFinal { get; set; }
        public double Tva { get; set; }
        public double PretFinalFaraTva { get; set; }
        public double CantitateComandata { get; set; }
        public double StocWM { get; set; }
        /// <summary>
        /// Computed on each read. StocWM 10 with CantitateComandata 3 gives 7, and it goes negative
        /// when more is ordered than is in stock.
        /// </summary>
        public double StocCurent { get => StocWM - CantitateComandata; }
        public bool DoPrint { get; set; } 
    }
}
