/*
 * Adds an order code, CodComanda, to the article lookup parameters inherited from
 * InfoArticleParam.
 */
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Articole;

namespace RenteRio.WinMENTOR.API.Models.Orders.Parameters
{
    [DataContract]
    public class GetArticleParam : InfoArticleParam
    {
        [DataMember]
        public int CodComanda { get; set; }
    }
}
