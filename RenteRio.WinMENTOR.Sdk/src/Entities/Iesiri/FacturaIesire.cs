/*
 * A FacturaIesire in full: the header with its Client, extended by a list of WMIesireLinie lines.
 * The constructor forwards every header value to the base constructor and keeps only the lines
 * itself.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class FacturaIesire : FacturaIesireHeaderFull
    {
        [DataMember]
        public List<WMIesireLinie> Linii { get; set; }

        /// <summary>
        /// Through the base constructor, fkeyClient lands in FKPartener and dataFactura in
        /// DataDocument. The linii list is stored by reference, not copied.
        /// </summary>
        public FacturaIesire(int cod, int tipFact, DateTime dataFactura, string serieFactura, int numarFactura, decimal valoare, decimal tva, decimal total, decimal restDePlata, string observatii, DateTime termen, bool tvaLaIncasare, int fkeyClient, int fkeyLocatie, WMPartener client, List<WMIesireLinie> linii, int numarAviz) : 
            base(cod, tipFact, dataFactura, serieFactura, numarFactura, valoare, tva, total, restDePlata, observatii, termen, tvaLaIncasare, fkeyClient, fkeyLocatie, client, numarAviz)
        {
            Linii = linii;
        }
        public FacturaIesire() { }
    }
}
