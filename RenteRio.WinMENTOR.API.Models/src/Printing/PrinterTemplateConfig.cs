/*
 * Pairs a document type with a maximum line length and raw template data.
 */
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.Printing
{
    [DataContract]
    public class PrinterTemplateConfig
    {
        /// <summary>
        /// The alias names share values with the first three members: Chitanta is 0, Factura is 1
        /// and BorderouIncasari is 2. For such a value, which name ToString returns is not defined.
        /// </summary>
        public enum DocumentType
        {
            Cashing,
            Bill,
            CashingHistory,
            POS,
            // The names the callers use.
            Chitanta = Cashing,
            Factura = Bill,
            BorderouIncasari = CashingHistory
        }

        [DataMember]
        public DocumentType Type { get; set; }

        [DataMember]
        public int MaxLineLength { get; set; }

        [DataMember]
        public string RawData { get; set; }
    }
}
