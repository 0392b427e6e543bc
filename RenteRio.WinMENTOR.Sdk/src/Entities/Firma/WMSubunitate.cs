/*
 * Serializable Cod and Denumire pair whose ToString returns Denumire, so a null Denumire shows as
 * null.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Firma
{
    [DataContract]
    public class WMSubunitate
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public string Denumire { get; set; }

        public override string ToString()
        {
            return Denumire;
        }
    }
}
