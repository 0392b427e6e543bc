/*
 * Returns a list of client invoices through the shared response base, with one constructor for
 * success and one for an error.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.ClientInvoice
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    [DataContract]
    public class ClientInvoicesResponse : BaseResponse
    {
        [DataMember]
        public List<ClientInvoiceContract> Invoices { get; set; }

        public ClientInvoicesResponse()
        {
        }

        public ClientInvoicesResponse(List<ClientInvoiceContract> invoices)
        {
            this.Invoices = invoices;
        }

        /// <summary>
        /// Invoices stays null on this path.
        /// </summary>
        public ClientInvoicesResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
