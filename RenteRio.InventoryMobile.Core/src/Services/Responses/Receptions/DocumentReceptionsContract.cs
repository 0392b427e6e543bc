/*
 * Holds the header fields of an incoming document (code, type, number, date, WMS stage, supplier
 * and site) together with a list of ReceptionContract entries, each of which carries its own item
 * lines. Two nested enums give the type of TipDoc and StadiuWMS. Receptions starts as an empty
 * list, so a new instance can be appended to without a null check.
 */
using System;
using System.Collections.Generic;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Receptions
{
    public class DocumentReceptionsContract
    {
		public int CodIntrare { get; set; }

		public TipDocumentIntrareReceptie TipDoc { get; set; }

		public long NrDoc { get; set; }

		public DateTime DataDoc { get; set; }

		public StadiiWMSIntrari StadiuWMS { get; set; }

		public string IDFurnizor { get; set; }
		public string Furnizor { get; set; }

		public string Sediu { get; set; }

		public List<ReceptionContract> Receptions { get; set; } = new List<ReceptionContract>();

		/// <summary>
		/// Values start at 2, and 0 and 1 have no named member, so a default or unknown stage still
		/// casts but shows as a bare number.
		/// </summary>
		public enum StadiiWMSIntrari
        {
			[System.ComponentModel.Description("Prelucrare Întreruptă")]
			PrelucrareIntrerupta = 2,
			[System.ComponentModel.Description("Prelucrare în curs")]
			PrelucrareInCurs = 3,
			[System.ComponentModel.Description("Prelucrare finalizată")]
			PrelucrareFinalizata = 4,
			[System.ComponentModel.Description("Prelucrare finalizată receptie")]
			PrelucrareFinalizataReceptie = 5
		}

		/// <summary>
		/// Values run from 1 to 7, so the default value 0 matches no member.
		/// </summary>
		public enum TipDocumentIntrareReceptie
		{
			IntrariDelLaFurnizoriInterniF = 1,
			IntrariDeLaFurnizoriInterniAE = 2,
			IntrariDeLaFurnizoriInterniCF = 3,
			IntrariDeLaPersoaneFizice = 4,
			IntrariDinImport = 5,
			IntrariDeLaSubunitati = 6,
			IntrariDinProductiaProprie = 7
		}
	}
}
