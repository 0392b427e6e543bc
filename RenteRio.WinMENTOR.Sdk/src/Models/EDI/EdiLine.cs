/*
 * A flat data-contract copy of a DESADV line, with mappings in both directions.
 */
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
	[DataContract]
	public class EdiLine
	{
		/// <summary>
		/// Not nullable, so a missing value is DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		public DateTime BestBeforeDate { get; set; }

		[DataMember]
		public string BatchNo { get; set; }

		[DataMember]
		public int LineNumber { get; set; }

		[DataMember]
		public string EAN { get; set; }

		[DataMember]
		public string ArticleName { get; set; }

		[DataMember]
		public string BuyerItemCode { get; set; }

		[DataMember]
		public string BuyerAdditionalItemCode { get; set; }

		[DataMember]
		public string SupplierItemCode { get; set; }

		[DataMember]
		public decimal QuantityOrder { get; set; }

		[DataMember]
		public decimal QuantityDelivery { get; set; }

		[DataMember]
		public string UnitOfMeasure { get; set; }

		[DataMember]
		public decimal PackingUnit { get; set; }

		[DataMember]
		public decimal Price { get; set; }

		[DataMember]
		public decimal UnitNetPrice { get; set; }

		[DataMember]
		public string ArticleType { get; set; }

		[DataMember]
		public string SSCC { get; set; }

		/// <summary>
		/// Copies all sixteen properties from a DESADV line; a null line throws
		/// NullReferenceException. A property added here must also be added to
		/// ToMessageDocumentsDesadvLine, or it will be lost on a round trip.
		/// </summary>
		public static EdiLine Get(MessageDocumentsDesadvLine line) => new EdiLine
		{
			ArticleName = line.ArticleName,
			ArticleType = line.ArticleType,
			BatchNo = line.BatchNo,
			BestBeforeDate = line.BestBeforeDate,
			BuyerAdditionalItemCode = line.BuyerAdditionalItemCode,
			BuyerItemCode = line.BuyerItemCode,
			EAN = line.EAN,
			LineNumber = line.LineNumber,
			PackingUnit = line.PackingUnit,
			Price = line.Price,
			QuantityDelivery = line.QuantityDelivery,
			QuantityOrder = line.QuantityOrder,
			SSCC = line.SSCC,
			SupplierItemCode = line.SupplierItemCode,
			UnitNetPrice = line.UnitNetPrice,
			UnitOfMeasure = line.UnitOfMeasure
		};

		/// <summary>
		/// Mirror of Get, copying the same sixteen properties back, so converting one way and back
		/// yields equal values.
		/// </summary>
		public MessageDocumentsDesadvLine ToMessageDocumentsDesadvLine() => new MessageDocumentsDesadvLine
		{
			ArticleName = ArticleName,
			ArticleType = ArticleType,
			BatchNo = BatchNo,
			BestBeforeDate = BestBeforeDate,
			BuyerAdditionalItemCode = BuyerAdditionalItemCode,
			BuyerItemCode = BuyerItemCode,
			EAN = EAN,
			LineNumber = LineNumber,
			PackingUnit = PackingUnit,
			Price = Price,
			QuantityDelivery = QuantityDelivery,
			QuantityOrder = QuantityOrder,
			SSCC = SSCC,
			SupplierItemCode = SupplierItemCode,
			UnitNetPrice = UnitNetPrice,
			UnitOfMeasure = UnitOfMeasure
		};
	}
}
