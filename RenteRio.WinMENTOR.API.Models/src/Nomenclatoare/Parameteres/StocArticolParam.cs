/*
 * Request parameter pairing a FirmaRequest with an integer Cod, both exposed as data members. Its
 * only constructor takes both values and stores them as given.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres
{
    [DataContract]
    public class StocArticolParam
    {
        [DataMember]
        public FirmaRequest Firma;
        [DataMember]
        public int Cod;
        public StocArticolParam(FirmaRequest Firma, int Cod)
        {
            this.Firma = Firma;
            this.Cod = Cod;
        }

    }
}
