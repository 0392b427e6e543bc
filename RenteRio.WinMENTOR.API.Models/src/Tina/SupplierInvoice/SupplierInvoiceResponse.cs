/*
 * Returns a list of supplier invoices through the shared response base, with one constructor for
 * the list and one for an error.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.SupplierInvoice
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class SupplierInvoiceResponse : BaseResponse
    {
        [DataMember]
        public List<SupplierInvoiceContract> Invoices { get; set; }

        public SupplierInvoiceResponse()
        {
        }

        public SupplierInvoiceResponse(List<SupplierInvoiceContract> invoices)
        {
            this.Invoices = invoices;
        }

        /// <summary>
        /// Invoices stays null on this path.
        /// </summary>
        public SupplierInvoiceResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
