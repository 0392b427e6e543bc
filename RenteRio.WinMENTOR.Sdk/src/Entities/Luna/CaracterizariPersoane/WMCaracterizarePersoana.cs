/*
 * Serializable records for one person. WMCaracterizarePersoana holds a CodPersoana, a TipPlata, a
 * set of integer Cont fields and a DescConfigurareContabila text. WMCaracterizarePersoanaLuna
 * pairs one of these with a WMLuna.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Luna.CaracterizariPersoane
{
    [DataContract]
    public class WMCaracterizarePersoana
    {
        [DataMember] public int CodPersoana { get; set; }
        [DataMember] public int TipPlata { get; set; }
        [DataMember] public int CodCont { get; set; }
        [DataMember] public string DescConfigurareContabila { get; set; }
        [DataMember] public int ContAvansDecont { get; set; }
        [DataMember] public int ContImputatii { get; set; }
        [DataMember] public int ContGarantii { get; set; }
        [DataMember] public int ContAlteRetineri { get; set; }
        [DataMember] public int ContAvans { get; set; }
        [DataMember] public int ContLiki { get; set; }
        [DataMember] public int ContNeridicate { get; set; }
        [DataMember] public int ContBoala { get; set; }
        [DataMember] public int ContPartSal { get; set; }
        [DataMember] public int ContNatura { get; set; }
        [DataMember] public int ContEchipament { get; set; }
        [DataMember] public int ContAlteSurse { get; set; }
        [DataMember] public int ContImpozit { get; set; }

        /// <summary>
        /// Explicit parameterless constructor: every integer field starts at zero and
        /// DescConfigurareContabila at null.
        /// </summary>
        public WMCaracterizarePersoana()
        {
        }
    }

    [DataContract]
    public class WMCaracterizarePersoanaLuna
    {
        [DataMember]
        public WMLuna Luna { get; set; }

        [DataMember]
        public WMCaracterizarePersoana Caracterizare { get; set; }

        /// <summary>
        /// This is the only constructor, so code can create the pair only by passing both parts.
        /// Both are stored by reference and may be null.
        /// </summary>
        public WMCaracterizarePersoanaLuna(WMLuna luna, WMCaracterizarePersoana caracterizare)
        {
            Luna = luna;
            Caracterizare = caracterizare;
        }
    }
}
