/*
 * Result of an order export: the order code and number on success, error text and stack otherwise.
 */
namespace RenteRio.WinMENTOR.Sdk.Models.Comenzi
{
    public class ExportOrderResponse
    {
        public int CodComanda { get; set; }
        public string NumarComanda { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
        public string ErrorStack { get; set; }
    }
}
