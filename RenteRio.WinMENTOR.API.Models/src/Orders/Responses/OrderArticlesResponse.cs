/*
 * Carries OrderArticle entries in a BaseResponse reply. OrderArticle has only a constructor with
 * parameters, so each entry is built with its full price, stock and discount data before it is
 * listed.
 */
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrderArticlesResponse : BaseResponse
    {
        [DataMember]
        public List<OrderArticle> Articles;

        public OrderArticlesResponse() { }

        public OrderArticlesResponse(List<OrderArticle> articles)
        {
            Articles = articles;
        }

        public OrderArticlesResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }
}
