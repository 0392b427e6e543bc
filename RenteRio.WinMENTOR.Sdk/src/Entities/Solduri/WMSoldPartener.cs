/*
 * Holds one partner balance row as a data contract: partner code, account, currency code and the
 * amount both in lei and in foreign currency, serialized as public fields.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Solduri
{
    /// <summary>
    /// Sold partener
    /// </summary>
    [DataContract()]
    public class WMSoldPartener
    {
        [DataMember]
        public int Cod;

        [DataMember]
        public int Cont;

        [DataMember]
        public int Moneda;

        [DataMember]
        public decimal ValoareLei;

        [DataMember]
        public decimal ValoareValuta;

        /// <summary>
        /// Assigns each argument to its field unchanged; nothing is checked or converted.
        /// </summary>
        public WMSoldPartener(int cod, int cont, int moneda, decimal valoareLei, decimal valoareValuta)
        {
            Cod = cod;
            Cont = cont;
            Moneda = moneda;
            ValoareLei = valoareLei;
            ValoareValuta = valoareValuta;
        }

        public WMSoldPartener()
        {
        }
    }
}
