/*
 * Serializable record made of public fields rather than properties, holding Cod, Cont, Moneda,
 * ValoareLei and ValoareValuta. One constructor fills all five at once; the parameterless one
 * leaves them at zero.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Solduri
{
    [DataContract]
    public class WMSoldPersoana
    {
        [DataMember] public int Cod;
        [DataMember] public int Cont;
        [DataMember] public int Moneda;
        [DataMember] public decimal ValoareLei;
        [DataMember] public decimal ValoareValuta;

        public WMSoldPersoana(int cod, int cont, int moneda, decimal valoareLei, decimal valoareValuta)
        {
            Cod = cod;
            Cont = cont;
            Moneda = moneda;
            ValoareLei = valoareLei;
            ValoareValuta = valoareValuta;
        }

        public WMSoldPersoana()
        {
        }
    }
}
