/*
 * Holds one article link row as plain settable properties. IdObj is nullable, so a row can exist
 * with no linked object.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.LinkArticles
{
    public class LinkArticleContract
    {
        public int Id { get; set; }

        public string ArticleType { get; set; }

        public string Location { get; set; }

        public string OfficeName { get; set; }

        public string Vat { get; set; }

        public string ArticleIdentifier { get; set; }

        /// <summary>
        /// Nullable, so a row may carry no object id.
        /// </summary>
        public int? IdObj { get; set; }

        public string ArticleNameWME { get; set; }

        public string InternalCode { get; set; }

        public string ExternalCode { get; set; }
    }
}
