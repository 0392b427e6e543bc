/*
 * XML serialization shapes for the Documents part of an EDI message and the nested elements of its
 * despatch advice and invoice. XmlSerializer maps each property to a child element of the same
 * name. AnonymousType keeps these types out of any named XSD type, so each serves only as the
 * content of the element that uses it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
    /// <summary>
    /// The Documents element of a Message: a despatch advice (Desadv) or an invoice (Invoic).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocuments
    {
        /// <summary>
        /// XmlSerializer omits a null property, so a message with only Desadv set writes no Invoic
        /// element.
        /// </summary>
        public MessageDocumentsDesadv Desadv { get; set; }
        public MessageDocumentsInvoic Invoic { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvHeaderBuyer
    {
        /// <summary>
        /// Written as a GLN child of Buyer; when null, the element is left out.
        /// </summary>
        public string GLN { get; set; }
    }

    /// <summary>
    /// With no members, this serializes as an empty element, and child elements read from XML are
    /// not kept.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvHeaderSeller
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvHeaderDelivery
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvHeaderInvoicee
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvSummary
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicHeaderBuyer
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicHeaderSeller
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicHeaderDelivery
    {
    }

    /// <summary>
    /// The Lines element of an invoice: one Line element per invoice line.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicLines
    {
        /// <summary>
        /// XmlElement makes each array item a Line element placed directly inside Lines, with no
        /// extra wrapper; a null or empty array writes none.
        /// </summary>
        [XmlElement("Line")]
        public MessageDocumentsInvoicLinesLine[] Line { get; set; }
    }

    /// <summary>
    /// The TaxSummary element of an invoice: one TaxLine element per tax rate.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicTaxSummary
    {
        /// <summary>
        /// Same flat layout as Line: each array item becomes one TaxLine element.
        /// </summary>
        [XmlElement("TaxLine")]
        public MessageDocumentsInvoicTaxSummaryTaxLine[] TaxLine { get; set; }
    }
}
