/*
 * Carries one receipt document as a data contract: document kind, payment or receipt direction, a
 * meaning code, person and invoice references, client identity and the client's address parts. The
 * enums map to fixed numeric codes, and some codes have two names. Adresa builds one
 * comma-separated address text from the address parts on each read. It is not marked as a data
 * member, so it is not part of the serialized contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Incasari
{
    /// <summary>
    /// Document de incasare
    /// </summary>
    [DataContract()]
    public class Incasare
    {
        /// <summary>
        /// IncasareChitanta and IncasareBanca are aliases holding 29 and 30, so they compare equal
        /// to Chitanta and Banca.
        /// </summary>
        public enum TipDocumentEnum { Chitanta = 29, Banca = 30, AvansDecont = 33, IncasareChitanta = Chitanta, IncasareBanca = Banca }

        [DataMember()]
        public TipDocumentEnum TipDocument { get; set; }

        /// <summary>
        /// Plata is stored as 0 and Incasare as 1.
        /// </summary>
        public enum TipTranzactieEnum { Plata = 0, Incasare = 1 }

        [DataMember()]
        public TipTranzactieEnum TipTranzactie { get; set; }

        /// <summary>
        /// ModificareAvans has no explicit value and so takes 421, one above ReturClient; Avans is
        /// an alias of 410.
        /// </summary>
        public enum SemnificatieEnum { IncasareClient = 400, IncasareInAvansClient = 410, ReturClient = 420, ModificareAvans, Avans = IncasareInAvansClient }

        [DataMember()]
        public SemnificatieEnum Semnificatie { get; set; }

        // Date persoana

        [DataMember()]
        public DateTime DataDoc { get; set; }

        [DataMember()]
        public int CodPers { get; set; }

        [DataMember()]
        public string Nume { get; set; }

        [DataMember()]
        public string Prenume { get; set; }

        [DataMember()]
        public string SerieDoc { get; set; }

        [DataMember()]
        public string NrDoc { get; set; }

        [DataMember()]
        public double ValDoc { get; set; }

        [DataMember()]
        public double Valoare { get; set; }

        [DataMember()]
        public int CodPart { get; set; }

        [DataMember()]
        public int? CodFactura { get; set; }

        [DataMember()]
        public DateTime? DataFactura { get; set; }

        [DataMember()]
        public string SerieFactura { get; set; }

        [DataMember()]
        public int? NumarFactura { get; set; }

        [DataMember()]
        public string DenumireClient { get; set; }

        [DataMember()]
        public string RegCom { get; set; }

        [DataMember()]
        public string CFPrincipal { get; set; }

        [DataMember()]
        public string CFAdresa { get; set; }

        // Adresa clientului
        [DataMember()]
        public string Strada { get; set; }

        [DataMember()]
        public string Localitate { get; set; }

        [DataMember()]
        public string Judet { get; set; }

        [DataMember()]
        public string CodPostal { get; set; }

        [DataMember()]
        public string Bloc { get; set; }

        [DataMember()]
        public string Scara { get; set; }

        [DataMember()]
        public string Etaj { get; set; }

        [DataMember()]
        public string Apart { get; set; }

        [DataMember()]
        public string Nr2 { get; set; }

        /// <summary>
        /// Nullable; when it has no value, it contributes nothing to Adresa because an empty int?
        /// formats as an empty string.
        /// </summary>
        [DataMember()]
        public int? Nr1 { get; set; }

        [DataMember()]
        public int CODTrezor1 { get; set; }

        [DataMember()]
        public int CODTrezor { get; set; }

        // Index local
        [DataMember()]
        public int IndexLocal { get; set; }

        /// <summary>
        /// Retuneaza adresa completa
        /// </summary>
        public string Adresa
        {
            get
            {
                // Bloc, Scara, Etaj and Apart get their prefix only when they contain text.
                // Otherwise they become empty strings, and the filter below drops them.
                List<string> items = new List<string>
                {
                        Strada,
                        Nr1.ToString(),
                        Nr2,
                        string.IsNullOrWhiteSpace(Bloc) ? "" : "Bl." + Bloc,
                        string.IsNullOrWhiteSpace(Scara) ? "" : "Sc." + Scara,
                        string.IsNullOrWhiteSpace(Etaj) ? "" : "Et." + Etaj,
                        string.IsNullOrWhiteSpace(Apart) ? "" : "Ap." + Apart,
                        Localitate,
                        Judet,
                        CodPostal
                };
                // Null, empty and blank parts are dropped before joining. For example, Strada S,
                // Nr1 12, Bloc 3 and Localitate L, with everything else empty, yield S, 12, Bl.3,
                // L; when every part is empty, the result is an empty string.
                return string.Join(", ", items.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray());
            }
        }

    }
}
