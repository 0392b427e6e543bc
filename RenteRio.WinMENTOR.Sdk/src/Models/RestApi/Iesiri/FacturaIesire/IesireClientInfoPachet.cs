/*
 * Package of client output documents: the inherited period and subunit, a document-type text fixed
 * by the constructor, and the documents.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.RestApi.Iesiri.FacturaIesire
{
    public class IesireClientInfoPachet : InfoPachet
    {
        private const string FacturaIesire = "FACTURA IESIRE";
        private const string AvizIesire = "AVIZ IESIRE";
        private const string BonFiscal = "BON FISCAL";

        public enum TipDocumentEnum
        {
            FacturaIesire, AvizIesire, BonFiscal
        };

        public string TipDocument { get; }
        public IesireClient[] Documente { get; set; }

        /// <summary>
        /// Maps the enum to its text, e.g. AvizIesire to "AVIZ IESIRE"; the unqualified names on
        /// the right are the string constants. Any other value, such as a cast integer, hits
        /// default and leaves TipDocument null.
        /// </summary>
        public IesireClientInfoPachet(TipDocumentEnum tipDocument)
        {
            switch (tipDocument)
            {
                case TipDocumentEnum.FacturaIesire:
                    TipDocument = FacturaIesire;
                    break;
                case TipDocumentEnum.AvizIesire:
                    TipDocument = AvizIesire;
                    break;
                case TipDocumentEnum.BonFiscal:
                    TipDocument = BonFiscal;
                    break;
                default:
                    break;
            }
        }
    }
}
