/*
 * Shape of one imported order: a partner identifier, names, location, observations and its item
 * lines.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Orders
{
    [DataContract]
    public class OrderImport
    {
        [DataMember]
        public string PartnerIdentifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NameWM { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Obs { get; set; }

        /// <summary>
        /// Starts as an empty list on construction, so adding items needs no null check.
        /// </summary>
        [DataMember]
        public List<OrderItemImport> Items { get; set; } = new List<OrderItemImport>();
    }
}
