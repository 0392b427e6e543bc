/*
 * Request for one reception of a firm, by IdReception, with an optional CodIntrare and a gestiune
 * symbol.
 */
using RenteRio.WinMENTOR.API.Models.MainService.Parameters;

namespace RenteRio.WinMENTOR.API.Models.Intrari.Requests
{
    [global::System.Runtime.Serialization.DataContract]
    public class GetReceptionRequest : FirmaRequest
    {
        [global::System.Runtime.Serialization.DataMember]
        public int IdReception { get; set; }
        [global::System.Runtime.Serialization.DataMember]
        public long? CodIntrare { get; set; }
        [global::System.Runtime.Serialization.DataMember]
        public string SimbolGestiune { get; set; }

        /// <summary>
        /// Takes cod, codSubunitate, prescurtat and luna in that order, but passes them to
        /// FirmaRequest as cod, prescurtat, luna, codSubunitate. Positional callers must therefore
        /// follow this constructor's order.
        /// </summary>
        public GetReceptionRequest(int cod, int codSubunitate, string prescurtat, string luna, int idReception, long? codIntrare, string simbolGestiune) : base(cod, prescurtat, luna, codSubunitate)
        {
            IdReception = idReception;
            CodIntrare = codIntrare;
            SimbolGestiune = simbolGestiune;
        }
    }
}
