/*
 * Holds the five fields that match article rows: type, location, office, VAT and identifier.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.LinkArticles
{
    public class LinkArticleParameter
    {
        public string ArticleType { get; set; }

        public string Location { get; set; }

        public string OfficeName { get; set; }

        public string Vat { get; set; }

        public string ArticleIdentifier { get; set; }
    }
}
