/*
 * Carries one line of an outgoing document as a data contract. It holds the article identity, the
 * ordered and actual quantities as double, the prices as decimal, a discount, the optional
 * order-line link, the stock symbol, the unit, the serial type and the per-line series list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Iesiri
{
    [DataContract]
    public class OutDocumentLineContract
    {
        [DataMember]
        public Guid Record_Guid { get; set; }
        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public int IdArticleObject { get; set; }
        [DataMember]
        public int IdArticle { get; set; }
        [DataMember]
        public string InternalCode { get; set; }
        [DataMember]
        public string ExternalCode { get; set; }
        [DataMember]
        public string ArticleName { get; set; }
        [DataMember]
        public double QuantityOrdered { get; set; }
        [DataMember]
        public double Quantity { get; set; }
        [DataMember]
        public decimal Price { get; set; }
        [DataMember]
        public decimal RegularPrice { get; set; }
        [DataMember]
        public string DiscountName { get; set; }
        [DataMember]
        public double Discount { get; set; }
        [DataMember]
        public int? CodLinieComanda { get; set; }
        [DataMember]
        public string SimbolGestiune { get; set; }
        [DataMember]
        public string MeasureUnit { get; set; }
        [DataMember]
        public Enums.SerialTypeEnum SerialType { get; set; }
        /// <summary>
        /// The initializer gives an empty list when the object is built with new.
        /// DataContractSerializer builds objects without running initializers, so a deserialized
        /// line that lacks this member can hold null.
        /// </summary>
        [DataMember]
        public List<SaveOutDocumentLineSerieDto> Series { get; set; } = new List<SaveOutDocumentLineSerieDto>();

    }
}
