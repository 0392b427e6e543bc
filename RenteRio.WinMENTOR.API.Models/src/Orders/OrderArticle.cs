/*
 * Pairs a WMArticol with the pricing, stock, ordered quantity, discount and print flag for one
 * order line, all set through a single constructor.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderArticle
    {
        /// <summary>
        /// This is a public field rather than a property, but it is still serialized because it
        /// carries DataMember.
        /// </summary>
        [DataMember]
        public WMArticol Articol;

        [DataMember]
        public string DiscountName { get; set; }

        [DataMember]
        public double Discount { get; set; }

        [DataMember]
        public double PretVanzare { get; set; }

        [DataMember]
        public double PretFinal { get; set; }

        [DataMember]
        public double Tva { get; set; }

        [DataMember]
        public double PretFinalFaraTva { get; set; }

        [DataMember]
        public double CantitateComandata { get; set; }

        [DataMember]
        public double StocWM { get; set; }

        [DataMember]
        public bool DoPrint { get; set; }

        /// <summary>
        /// Most arguments are doubles in a fixed order, so a swap still compiles. For example,
        /// (art, 10, 5, ...) sets PretVanzare to 10 and StocWM to 5, and exchanging the stock and
        /// quantity arguments would silently store the stock as CantitateComandata.
        /// </summary>
        public OrderArticle(WMArticol articol, double pretVanzare, double stocWM, double cantitateComandata,
            string discountName, double discount, double pretFinal, double tva, double pretFinalFaraTva, bool doPrint)
        {
            Articol = articol;
            PretVanzare = pretVanzare;
            PretFinal = pretFinal;
            StocWM = stocWM;
            CantitateComandata = cantitateComandata;
            DiscountName = discountName;
            Discount = discount;
            DoPrint = doPrint;
            Tva = tva;
            PretFinalFaraTva = pretFinalFaraTva;
        }
    }
}
