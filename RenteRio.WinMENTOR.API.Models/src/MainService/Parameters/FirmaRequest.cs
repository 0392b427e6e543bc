using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.MainService.Parameters
{
    /// <summary>
    /// Class with Firma parameter for all  service methods
    /// </summary>
    [DataContract]
    public class FirmaRequest
    {
        /// <summary>
        /// Firma filename mask used for open firma
        /// </summary>
        [DataMember]
        public int Cod { get; set; }

        /// <summary>
        /// Firma prescurtat
        /// </summary>
        [DataMember]
        public string Prescurtat { get; set; }

        /// <summary>
        /// Luna open
        /// </summary>
        [DataMember]
        public string Luna { get; set; }

        /// <summary>
        /// Cod subunitate
        /// </summary>
        [DataMember]
        public int CodSubunitate { get; set; }

        /// <summary>
        /// Parameterless constructor used when members are set one by one or filled by the
        /// serializer.
        /// </summary>
        public FirmaRequest()
        {
        }

        /// <summary>
        /// Sets all four selection members at once: company code, short name, month and subunit.
        /// </summary>
        public FirmaRequest(int cod, string prescurtat, string luna, int codSubunitate)
        {
            // Cod, Prescurtat, Luna and CodSubunitate together name the company, month and subunit
            // the call works on.
            Cod = cod;
            Prescurtat = prescurtat;
            Luna = luna;
            CodSubunitate = codSubunitate;
        }
    }
}
