using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    /// <summary>
    /// A label template for one label printer driver. RawData is the printer's own label program;
    /// the print job fills its numbered slots.
    /// </summary>
    [DataContract]
    public class BaseLabelPrinterTemplateConfig
    {
        [DataMember]
        public LabelTypes LabelType { get; set; }
        /// <summary>
        /// Name of the label printer driver the template is written for.
        /// </summary>
        [DataMember]
        public string Driver { get; set; }
        [DataMember]
        public string RawData { get; set; }
        [DataMember]
        public int NrCopies { get; set; }
    }

    /// <summary>
    /// Shipping label template: each Index names the slot a value goes into; a null Index leaves
    /// that value off the label.
    /// </summary>
    [DataContract]
    public class LabelPrinterTemplateShippingConfig : BaseLabelPrinterTemplateConfig
    {
        [DataMember]
        public int? IndexArticleExternalCode { get; set; }
        [DataMember]
        public int? IndexArticleName { get; set; }
        [DataMember]
        public int? IndexBoxNumber { get; set; }
        [DataMember]
        public int? IndexBoxesPerArticle { get; set; }
        [DataMember]
        public int? IndexBoxQuantity { get; set; }
        [DataMember]
        public int? IndexCustomerName { get; set; }
        [DataMember]
        public int? IndexCustomerRouteName { get; set; }
        [DataMember]
        public int? IndexCustomerRouteSymbol { get; set; }
        [DataMember]
        public int? IndexDeliveryOrderDate { get; set; }
        [DataMember]
        public int? IndexDeliveryOrderId { get; set; }
        [DataMember]
        public int? IndexDeliveryOrderLineId { get; set; }
        [DataMember]
        public int? IndexDeliveryOrderNumber { get; set; }
        [DataMember]
        public int? IndexOrderedQuantity { get; set; }
        [DataMember]
        public int? IndexTotalBoxesInOrder { get; set; }
    }

    /// <summary>
    /// Test label template: a fixed label with no slots to fill.
    /// </summary>
    [DataContract]
    public class LabelPrinterTemplateTestConfig : BaseLabelPrinterTemplateConfig
    {
    }
}
