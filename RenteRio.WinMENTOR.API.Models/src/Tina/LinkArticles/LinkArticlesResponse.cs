/*
 * Returns a list of article links through the shared response base, with one constructor for
 * success and one for an error.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.LinkArticles
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class LinkArticlesResponse : BaseResponse
    {
        [DataMember]
        public List<LinkArticleContract> Items { get; set; }

        public LinkArticlesResponse()
        {
        }

        /// <summary>
        /// The argument is stored in Items despite its parameter name. Items stays null on the
        /// other two paths.
        /// </summary>
        public LinkArticlesResponse(List<LinkArticleContract> invoices)
        {
            this.Items = invoices;
        }

        public LinkArticlesResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
