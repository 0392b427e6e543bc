/*
 * Serializable Cod and Denumire pair whose ToString returns Denumire, so it displays as its text,
 * or as null when Denumire is unset.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Luna
{
    [DataContract]
    public class WMCaracterizareContabila
    {
        [DataMember] public int Cod { get; set; }
        [DataMember] public string Denumire { get; set; }

        public WMCaracterizareContabila()
        {
        }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
