/*
 * Returns imported orders as OrderImport entries in a BaseResponse reply. Each entry starts with
 * its own item list, while the error constructor leaves Orders null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.API.Models.Base;

namespace RenteRio.WinMENTOR.API.Models.Orders.Responses
{
    [DataContract]
    public class OrdersImportResponse : BaseResponse
    {
        [DataMember]
        public List<OrderImport> Orders;

        public OrdersImportResponse() { }

        public OrdersImportResponse(List<OrderImport> orders)
        {
            this.Orders = orders;
        }

        public OrdersImportResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
