/*
 * Date range given by From and To, where an unset value stays DateTime.MinValue because neither is
 * nullable.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders.Parameters
{
    [DataContract]
    public class OrderItemFilters
    {
        [DataMember]
        public DateTime From { get; set; }

        [DataMember]
        public DateTime To { get; set; }
    }
}
