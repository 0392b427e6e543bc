/*
 * Holds one line of data in two shapes. The flat, settable shape has an item code, a quantity, a
 * due-day count kept as text, an EAN, a per-box count and twenty numbered S/C/LOT groups. The
 * nested Linii shape is filled once through its constructor and derives its due date from a
 * production date plus a whole-day count. Nothing here converts one shape into the other, so a
 * caller moving data across must parse NrZileScadenta into an int itself.
 */
using System;
namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    public class InfoAvizWMELini
    {

        public int CodObiect { get; set; }
        public string CodIntern { get; set; }
        public decimal CANT { get; set; }
        /// <summary>
        /// Kept as text here, while Linii takes the same count as an int, so a value that does not
        /// parse as a whole number cannot be passed on as it stands.
        /// </summary>
        public string NrZileScadenta { get; set; }

        /// <summary>
        /// Slots 1 to 20 repeat the same string, nullable decimal and string triple, so any C value
        /// may be null.
        /// </summary>
        public string S1 { get; set; }
        public decimal? C1 { get; set; }
        public string LOT1 { get; set; }

        public string S2 { get; set; }
        public decimal? C2 { get; set; }
        public string LOT2 { get; set; }

        public string S3 { get; set; }
        public decimal? C3 { get; set; }
        public string LOT3 { get; set; }

        public string S4 { get; set; }
        public decimal? C4 { get; set; }
        public string LOT4 { get; set; }

        public string S5 { get; set; }
        public decimal? C5 { get; set; }
        public string LOT5 { get; set; }

        public string S6 { get; set; }
        public decimal? C6 { get; set; }
        public string LOT6 { get; set; }

        public string S7 { get; set; }
        public decimal? C7 { get; set; }
        public string LOT7 { get; set; }

        public string S8 { get; set; }
        public decimal? C8 { get; set; }
        public string LOT8 { get; set; }

        public string S9 { get; set; }
        public decimal? C9 { get; set; }
        public string LOT9 { get; set; }

        public string S10 { get; set; }
        public decimal? C10 { get; set; }
        public string LOT10 { get; set; }

        public string S11 { get; set; }
        public decimal? C11 { get; set; }
        public string LOT11 { get; set; }

        public string S12 { get; set; }
        public decimal? C12 { get; set; }
        public string LOT12 { get; set; }

        public string S13 { get; set; }
        public decimal? C13 { get; set; }
        public string LOT13 { get; set; }

        public string S14 { get; set; }
        public decimal? C14 { get; set; }
        public string LOT14 { get; set; }

        public string S15 { get; set; }
        public decimal? C15 { get; set; }
        public string LOT15 { get; set; }

        public string S16 { get; set; }
        public decimal? C16 { get; set; }
        public string LOT16 { get; set; }

        public string S17 { get; set; }
        public decimal? C17 { get; set; }
        public string LOT17 { get; set; }

        public string S18 { get; set; }
        public decimal? C18 { get; set; }
        public string LOT18 { get; set; }

        public string S19 { get; set; }
        public decimal? C19 { get; set; }
        public string LOT19 { get; set; }

        public string S20 { get; set; }
        public decimal? C20 { get; set; }
        public string LOT20 { get; set; }

        public string EAN { get; set; }

        /// <summary>
        /// Nullable, so a missing per-box count stays null rather than becoming 0.
        /// </summary>
        public int? BucPerBax { get; set; }

        /// <summary>
        /// Nested, but it uses no member of the outer class, so it can be built without an outer
        /// instance.
        /// </summary>
        public class Linii
        {
            public int CodObiect { get; }
            public string CodIntern { get; }
            /// <summary>
            /// This is the only member with a setter, so the quantity can change after construction
            /// while every other value stays as given.
            /// </summary>
            public decimal CANT { get; set; }
            public DateTime DataProductie { get; }
            /// <summary>
            /// Computed on every read. For example, a production date with NrZileScadeta of 30
            /// gives the day 30 days later, keeping the time of day. A negative count gives an
            /// earlier day, and a result beyond the DateTime range makes AddDays throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public DateTime Scadenta
            {
                get
                {
                    return DataProductie.AddDays(NrZileScadeta);
                }
            }
            public int NrZileScadeta { get; }
            public string NrLot { get; }
            public string Lot { get; }
            public string EAN { get; }

            /// <summary>
            /// Parameter order differs from property order: nrLot comes fourth, before
            /// dataProductie, and lot comes after nrZileScadeta, so positional calls must follow
            /// this list. No argument is checked.
            /// </summary>
            public Linii(int codObiect, string codIntern, decimal cant, string
                        nrLot, DateTime dataProductie, int nrZileScadeta, string lot, string ean)
            {
                CodObiect = codObiect;
                CodIntern = codIntern;
                CANT = cant;
                DataProductie = dataProductie;
                NrZileScadeta = nrZileScadeta;
                NrLot = nrLot;
                Lot = lot;
                EAN = ean;
            }

        }
    }
}
