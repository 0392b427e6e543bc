/*
 * Serializable WMBonFiscal record with totals, an optional client, and lists of WMBonFiscalLinie
 * and WMBonFiscalIncasare entries. One constructor fills everything in one call. The parameterless
 * constructor leaves the lists and Client null.
 */
using RenteRio.WinMENTOR.Sdk.Entities.Firma.BonuriFiscale;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    [DataContract]
    public class WMBonFiscal
    {
        [DataMember]
        public int Cod { get; set; }

        [DataMember]
        public int NrBon { get; set; }

        [DataMember]
        public DateTime Data { get; set; }

        [DataMember]
        public decimal TVA { get; set; }

        [DataMember]
        public decimal Valoare { get; set; }

        [DataMember]
        public decimal ValDiscount { get; set; }

        /// <summary>
        /// CodClient is nullable and Client is a separate object; nothing here derives one from the
        /// other.
        /// </summary>
        [DataMember]
        public int? CodClient { get; set; }

        [DataMember]
        public WMPartener Client { get; set; }

        [DataMember]
        public string Obs { get; set; }

        [DataMember]
        public List<WMBonFiscalLinie> Linii { get; set; }

        [DataMember]
        public List<WMBonFiscalIncasare> Incasari { get; set; }

        /// <summary>
        /// Assigns each argument to its property. The linii and incasari lists are kept by
        /// reference, so later changes to them show through this instance.
        /// </summary>
        public WMBonFiscal(int cod, int nrBon, DateTime data, decimal tva, decimal valoare, decimal valDiscount, int? codClient, WMPartener client, string obs, List<WMBonFiscalLinie> linii, List<WMBonFiscalIncasare> incasari)
        {
            Cod = cod;
            NrBon = nrBon;
            Data = data;
            TVA = tva;
            Valoare = valoare;
            ValDiscount = valDiscount;
            CodClient = codClient;
            Client = client;
            Linii = linii;
            Incasari = incasari;
            Obs = obs;
        }
        public WMBonFiscal() { }
    }
}
