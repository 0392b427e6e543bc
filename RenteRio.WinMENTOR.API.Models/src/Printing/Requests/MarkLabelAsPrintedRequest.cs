/*
 * Names a label by Id together with a printer description string.
 */
namespace RenteRio.WinMENTOR.API.Models.Printing.Requests
{
    public class MarkLabelAsPrintedRequest
    {
        public int Id { get; set; }
        public string PrinterInfo { get; set; }
    }
}
