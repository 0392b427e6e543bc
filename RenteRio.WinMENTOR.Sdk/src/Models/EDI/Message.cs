/*
 * Maps an XML message onto objects with XmlSerializer, reading it from a file and writing it back
 * to one. FromFile deserializes a file and then records its path, and FileName is derived from
 * that path. Export serializes the current instance to a new file. FilePath and FileName are
 * marked XmlIgnore, so they are never read from or written to the XML. The Desadv and Invoic
 * classes give the shapes of nested elements, and their date-typed members are written as xs:date
 * values without a time part.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.EDI
{
    /// <summary>
    /// The root element must be named Message and carry no namespace, or deserialization throws
    /// InvalidOperationException.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Message
    {
        public decimal Version { get; set; }
        public MessageDocuments Documents { get; set; }

        /// <summary>
        /// Set only by FromFile, after deserialization; stays null for instances built in code.
        /// </summary>
        [XmlIgnore]
        public string FilePath { get; set; }

        [XmlIgnore]
        public string FileName
        {
            // Returns the last path segment, e.g. "in\a.xml" gives "a.xml"; a null FilePath gives
            // null.
            get { return Path.GetFileName(FilePath); }
        }

        public static Message FromFile(string file)
        {
            Message message;
            XmlSerializer serializer = new XmlSerializer(typeof(Message));
            // FileMode.Open throws FileNotFoundException for a missing file; the using block
            // closes the stream even when Deserialize throws on malformed XML.
            using (Stream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                message = (Message)serializer.Deserialize(stream);
            }
            // Assigned after deserialization because the XML carries no path, which leaves
            // FileName working on the loaded object.
            message.FilePath = file;
            return message;
        }

        public void Export(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Message));
            // FileMode.Create replaces an existing file of that name; Encoding.Unicode writes
            // UTF-16 little-endian with a byte order mark.
            XmlWriter writer = new XmlTextWriter(new FileStream(fileName, FileMode.Create), Encoding.Unicode);
            serializer.Serialize(writer, this);
            // Closing the XmlTextWriter also closes the FileStream it was given.
            writer.Close();
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadv
    {
        public MessageDocumentsDesadvHeader Header { get; set; }

        /// <summary>
        /// Lines is written as a wrapper element that holds one &lt;Line&gt; element per array
        /// entry.
        /// </summary>
        [XmlArrayItem("Line", IsNullable = false)]
        public MessageDocumentsDesadvLine[] Lines { get; set; }

        public MessageDocumentsDesadvSummary Summary { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvHeader
    {
        /// <summary>
        /// DataType "date" writes only the year, month and day, so any time of day on these
        /// DateTime values is lost.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime DocumentDate { get; set; }

        public int DeliveryNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime DeliveryDate { get; set; }

        public string OrderNumber { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime OrderDate { get; set; }

        public string DocumentType { get; set; }
        public string TestIndicator { get; set; }
        public MessageDocumentsDesadvHeaderBuyer Buyer { get; set; }
        public MessageDocumentsDesadvHeaderSeller Seller { get; set; }
        public MessageDocumentsDesadvHeaderDelivery Delivery { get; set; }
        public MessageDocumentsDesadvHeaderInvoicee Invoicee { get; set; }

        public override string ToString()
        {
            // Formats the date as day.month.four-digit year, e.g. "Aviz: 05.03.2024 / 123  -  GLN:
            // ..."; Buyer must be set or this throws NullReferenceException.
            return string.Format("Aviz: {0} / {1}  -  GLN: {2}", DeliveryDate.ToString("dd.MM.yyyy"), DeliveryNumber, Buyer.GLN);
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsDesadvLine
    {
        [XmlElement(DataType = "date")]
        public DateTime BestBeforeDate { get; set; }

        public string BatchNo { get; set; }
        public int LineNumber { get; set; }
        public string EAN { get; set; }
        public string ArticleName { get; set; }
        public string BuyerItemCode { get; set; }
        public string BuyerAdditionalItemCode { get; set; }
        public string SupplierItemCode { get; set; }
        public decimal QuantityOrder { get; set; }
        public decimal QuantityDelivery { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal PackingUnit { get; set; }
        public decimal Price { get; set; }
        public decimal UnitNetPrice { get; set; }
        public string ArticleType { get; set; }
        public string SSCC { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoic
    {
        public MessageDocumentsInvoicHeader Header { get; set; }
        /// <summary>
        /// Unlike Desadv.Lines, this is a single object rather than an array.
        /// </summary>
        public MessageDocumentsInvoicLines Lines { get; set; }
        public MessageDocumentsInvoicTaxSummary TaxSummary { get; set; }
        public MessageDocumentsInvoicSummary Summary { get; set; }
    }

    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class MessageDocumentsInvoicHeader
    {
        /// <summary>
        /// An unsigned type, so a negative value in the XML makes deserialization fail.
        /// </summary>
        public uint InvoiceNumber { get; set; }
        public string InvoiceSeries { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime InvoiceDate { get; set; }

        public string DocumentType { get; set; }
        /// <summary>
        /// A byte here, unlike the string in the Desadv header, so the XML value must be a whole
        /// number from 0 to 255.
        /// </summary>
        public byte TestIndicator { get; set; }
        public byte PaymentType { get; set; }
        public string Currency { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime PaymentDueDate { get; set; }

        public string InvoiceDelegateIdentification { get; set; }
        public MessageDocumentsInvoicHeaderBuyer Buyer { get; set; }
        public MessageDocumentsInvoicHeaderSeller Seller { get; set; }
        public MessageDocumentsInvoicHeaderDelivery Delivery { get; set; }
    }
}
