/*
 * Describes one item line of a reception: identifiers, name and unit, two quantities
 * (DocumentQuantity and Quantity), Pachete and Promise values, the serial mode, and optional
 * per-serial entries in Serials.
 */
namespace RenteRio.InventoryMobile.Core.Services.Responses.Receptions
{
    public class ReceptionItemContract
    {
        /// <summary>
        /// TipSerie takes one of these values; when the field is absent it stays at 0, which is
        /// FaraSerie.
        /// </summary>
        public enum SerialTypeEnum
        {
            [System.ComponentModel.Description("Fără serie")]
            FaraSerie = 0,
            [System.ComponentModel.Description("Serie pe bucată")]
            SeriePeBucata = 1,
            [System.ComponentModel.Description("Serie pe Lot")]
            SeriePeLot = 2,
        }

        public int CodIntr1 { get; set; }
        public string IDArticol { get; set; }
        public long CodObiect { get; set; }

        public string Denumire { get; set; }

        public decimal DocumentQuantity { get; set; }

        public decimal Quantity { get; set; }

        public string UM { get; set; }

        public decimal Pachete { get; set; }

        public SerialTypeEnum TipSerie { get; set; }

        public decimal Promise { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until assigned, even when TipSerie asks for serials.
        /// </summary>
        public ReceptionItemSerialContract[] Serials { get; set; }
    }
}
