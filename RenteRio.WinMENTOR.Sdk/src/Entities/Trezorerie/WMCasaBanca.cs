/*
 * Describes one cash desk or bank account as a flat data contract of settable properties:
 * identifiers and names for the bank, account and branch, the account's currency both as a code
 * and as text, the owning subunit, and free remarks. No logic ties the fields together, so pairs
 * such as CodMoneda and Moneda, or CodSubunitate and Subunitate, are not checked against each
 * other.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Trezorerie
{
    /// <summary>
    /// Casa sau banca
    /// </summary>
    [DataContract()]
    public class WMCasaBanca
    {
        [DataMember()]
        public int Cod { get; set; }

        [DataMember()]
        public string SimbolBanca { get; set; }

        [DataMember()]
        public string DenumireBanca { get; set; }

        [DataMember()]
        public string Localitate { get; set; }

        [DataMember()]
        public string NumarCont { get; set; }

        [DataMember()]
        public string Denumire { get; set; }

        [DataMember()]
        public string Filiala { get; set; }

        [DataMember()]
        public int CodMoneda { get; set; }

        [DataMember()]
        public string SimbolMoneda { get; set; }

        [DataMember()]
        public string Moneda { get; set; }

        [DataMember()]
        public int CodSubunitate { get; set; }

        [DataMember()]
        public string Subunitate { get; set; }

        [DataMember()]
        public string Observatii { get; set; }
    }
}
