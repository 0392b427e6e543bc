/*
 * Models an expense settlement for one person: a header with person code, date and description,
 * plus a list of lines. Each line carries a document reference, an amount, a partner and a
 * transaction type flag. The two header totals filter the lines by that flag and sum their amounts
 * on every read, so they are never stored. AdaugaLinieDecont adds lines to the same list object
 * the constructor received, and the parameterless constructors leave every field at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Entities.Trezorerie.Deconturi
{
    /// <summary>
    /// Decont
    /// </summary>
    [DataContract()]
    public class WMDecont
    {
        [DataMember()]
        public int CodPersoana;

        [DataMember()]
        public DateTime DataDecont;

        [DataMember()]
        public string DescriereDecont;

        [DataMember()]
        public List<WMDecontLinie> Linii;

        /// <summary>
        /// Rulaj debit
        /// </summary>
        [DataMember()]
        public decimal RulajDebit
        {
            get
            {
                // Sums Valoare over lines whose TipTranzactie is 1 and is recomputed on each read.
                // For lines (1, 100), (1, 50) and (0, 30) it gives 150, and an empty list gives 0.
                return Linii.Where(x => x.TipTranzactie == 1).Sum(x => x.Valoare);
            }
        }

        /// <summary>
        /// Rulaj credit
        /// </summary>
        [DataMember()]
        public decimal RulajCredit
        {
            get
            {
                // Same pass for TipTranzactie 0, so the lines above give 30. Lines with any other
                // type count in neither total.
                return Linii.Where(x => x.TipTranzactie == 0).Sum(x => x.Valoare);
            }
        }

        public WMDecont(int CodPersoana, DateTime DataDecont, string DescriereDecont, List<WMDecontLinie> Linii)
        {
            this.CodPersoana = CodPersoana;
            this.DataDecont = DataDecont;
            this.DescriereDecont = DescriereDecont;
            this.Linii = Linii;
        }

        /// <summary>
        /// Like the constructor above, but the description is fixed to the text Decont.
        /// </summary>
        public WMDecont(int CodPersoana, DateTime DataDecont, List<WMDecontLinie> Linii)
        {
            this.CodPersoana = CodPersoana;
            this.DataDecont = DataDecont;
            this.DescriereDecont = "Decont";
            this.Linii = Linii;
        }

        /// <summary>
        /// Leaves Linii null, so it must be assigned before AdaugaLinieDecont, RulajDebit or
        /// RulajCredit is used; otherwise those throw NullReferenceException.
        /// </summary>
        public WMDecont()
        {
        }

        public void AdaugaLinieDecont(WMDecontLinie Linie)
        {
            // Adds to the list object given to the constructor, so the caller's list grows too. No
            // null or duplicate check is made.
            Linii.Add(Linie);
        }
    }

    /// <summary>
    /// Linie decont
    /// </summary>
    [DataContract()]
    public class WMDecontLinie
    {
        [DataMember()]
        public string TipDoc;

        [DataMember()]
        public DateTime DataDoc;

        [DataMember()]
        public int NumarDoc;

        [DataMember()]
        public decimal Valoare;

        [DataMember()]
        public int CodPartener;

        [DataMember()]
        public string Observatii;

        [DataMember()]
        public int CodDocument;

        [DataMember()]
        public DateTime TermenDocument;

        /// <summary>
        /// A value of 1 puts the line into RulajDebit and 0 puts it into RulajCredit.
        /// </summary>
        [DataMember()]
        public int TipTranzactie;

        public WMDecontLinie(int TipTranzactie, string TipDoc, DateTime DataDoc, int NumarDoc, decimal Valoare, int CodPartener, string Observatii, int CodDocument, DateTime TermenDocument)
        {
            this.TipDoc = TipDoc;
            this.DataDoc = DataDoc;
            this.NumarDoc = NumarDoc;
            this.Valoare = Valoare;
            this.CodPartener = CodPartener;
            this.Observatii = Observatii;
            this.CodDocument = CodDocument;
            this.TipTranzactie = TipTranzactie;
            this.TermenDocument = TermenDocument;
        }

        /// <summary>
        /// Constructor pentru cheltuielile persoanei (debite)
        /// </summary>
        /// <param name="DataDoc"></param>
        /// <param name="NumarDoc"></param>
        /// <param name="Valoare"></param>
        /// <param name="CodPartener"></param>
        /// <param name="Observatii"></param>
        /// <param name="CodDocument"></param>
        /// <param name="TermenDocument"></param>
        public WMDecontLinie(DateTime DataDoc, int NumarDoc, decimal Valoare, int CodPartener, string Observatii, int CodDocument, DateTime TermenDocument)
        {
            // This overload fixes the document type to C and the transaction type to 1, so its
            // amount always counts in RulajDebit.
            this.TipDoc = "C";
            this.DataDoc = DataDoc;
            this.NumarDoc = NumarDoc;
            this.Valoare = Valoare;
            this.CodPartener = CodPartener;
            this.Observatii = Observatii;
            this.CodDocument = CodDocument;
            this.TipTranzactie = 1;
            this.TermenDocument = TermenDocument;
        }

        public WMDecontLinie()
        {
        }
    }
}
