/*
 * Serializable FacturaIesire header that adds the Client partner object. Its constructor sets
 * every header property in one call, and FacturaIesire reuses it for the shared fields.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class FacturaIesireHeaderFull : FacturaIesireHeader
    {
        [DataMember]
        public WMPartener Client { get; set; }

        /// <summary>
        /// Copies each argument to its property. FKPartener and Client are set separately, so
        /// keeping them consistent is left to the caller.
        /// </summary>
        public FacturaIesireHeaderFull(int cod, int tipFact, DateTime dataDocument, string serieFactura, int numarFactura, decimal valoare, decimal tva, decimal total, decimal restDePlata, string observatii, DateTime termen, bool tvaLaIncasare, int fkeyPartener, int fkeyLocatie, WMPartener client, int numarAviz)
        {
            Cod = cod;
            TipFact = tipFact;
            DataDocument = dataDocument;
            SerieFactura = serieFactura;
            NumarFactura = numarFactura;
            Valoare = valoare;
            Tva = tva;
            Total = total;
            RestDePlata = restDePlata;
            Observatii = observatii;
            Termen = termen;
            TVALaIncasare = tvaLaIncasare;
            FKPartener = fkeyPartener;
            FkeyLocatie = fkeyLocatie;
            Client = client;
            NumarAviz = numarAviz;
        }
        /// <summary>
        /// Leaves Client null and every other property at its default.
        /// </summary>
        public FacturaIesireHeaderFull() { }
    }
}
