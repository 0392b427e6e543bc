/*
 * Totals record keyed by Art with five decimal quantities. The one-argument constructor sets only
 * Art and leaves every quantity at zero.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Luna
{
    public class WMStocTot
    {
        [DataMember]
        public int Art { get; set; }

        [DataMember]
        public decimal Comandat { get; set; }

        [DataMember]
        public decimal Rezervat { get; set; }

        [DataMember]
        public decimal Stocreal { get; set; }

        [DataMember]
        public decimal Neoperat { get; set; }

        [DataMember]
        public decimal Emulare { get; set; }

        public WMStocTot()
        {
        }

        public WMStocTot(int art)
        {
            Art = art;
        }
    }
}
