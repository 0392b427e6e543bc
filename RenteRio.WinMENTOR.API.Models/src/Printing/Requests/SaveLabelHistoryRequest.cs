/*
 * Request with firm and subunit codes plus a label's id, type, description and data string, and it
 * has no data contract attributes.
 */
namespace RenteRio.WinMENTOR.API.Models.Printing.Requests
{
    public class SaveLabelHistoryRequest
    {
        // User info
        public int CodFirma { get; set; }
        public int CodSubunitate { get; set; }

        // History info
        public int Id { get; set; }
        public LabelTypes LabelType { get; set; }
        public string LabelDescription { get; set; }
        public string LabelDataJson { get; set; }
    }
}
