/*
 * Describes one transfer to save as a header with a list of lines, and lets each line be split
 * into series quantities. The header names the receiving and ordering stores and can carry a
 * separate NIR series and number. Each line names the article, unit, quantity, source and
 * destination store locations, accounting types and three D codes. Serii breaks a line's quantity
 * down by series. Items and Serii stay null until the caller creates them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RenteRio.WinMENTOR.Sdk.Common;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
	[DataContract]
	public class SaveTransfer
	{
		/// <summary>
		/// default: A (adaugare)
		/// </summary>
		[DataMember]
		public string Operatie { get; set; } = "A";
		[DataMember]
		public string SerieCarnet { get; set; }
		[DataMember]
		public string NrDoc { get; set; }
		[DataMember]
		public DaNu Operat { get; set; }
		[DataMember]
		public DateTime Data { get; set; }
		[DataMember]
		public DaNu Anulat { get; set; }
		[DataMember]
		public string SerieCarnetLivr { get; set; }
		[DataMember]
		public string NrLivr { get; set; }
		/// <summary>
		/// Nullable, unlike Data, so the delivery date can be left unset, while Data holds
		/// DateTime.MinValue if never assigned.
		/// </summary>
		[DataMember]
		public DateTime? DataLivr { get; set; }
		[DataMember]
		public string SimbolGestiuneReceptie { get; set; }
		[DataMember]
		public string SimbolGestiuneComanda { get; set; }
		[DataMember]
		public string TipContabilDestinatie { get; set; }
		[DataMember]
		public string Observatii { get; set; }
		[DataMember]
		public string SerieCarnetNIR { get; set; }  /* serie + nr pentru NIR (serie nir poate diferi de serie transfer) */
		[DataMember]
		public string NrNIR { get; set; }   /* completat doar la adaugare NIR nou */
		[DataMember]
		public DaNu OperatNIR { get; set; }
		[DataMember]
		public string EXTENSIETRANSF { get; set; }   /* extensie antet */
		/// <summary>
		/// Null until assigned; callers must create the list before adding lines.
		/// </summary>
		[DataMember]
		public List<SaveTransferItem> Items { get; set; }
	}

	[DataContract]
	public class SaveTransferItem
	{
		[DataMember]
		public string IDArticol { get; set; }
		[DataMember]
		public string UM { get; set; }
		/// <summary>
		/// decimal keeps quantities such as 0.1 exact, while the Intrari Item uses double for Cant.
		/// </summary>
		[DataMember]
		public decimal Cant { get; set; }
		[DataMember]
		public decimal? PretInreg { get; set; }
		[DataMember]
		public string SimbolGestiuneLivrare { get; set; }
		[DataMember]
		public string LocatieGestSursa { get; set; }
		/// <summary>
		/// Each location has both a string field and a nullable code, and either can be left empty.
		/// </summary>
		[DataMember]
		public int? CodLocatieSursa { get; set; }
		[DataMember]
		public string LocatieGestDestinatie { get; set; }
		[DataMember]
		public int? CodLocatieDestinatie { get; set; }
		[DataMember]
		public DaNu LivrareDinRezervari { get; set; }
		[DataMember]
		public string TipContabil { get; set; }
		[DataMember]
		public string TipContabilDestinatie { get; set; }
		[DataMember]
		public int? CodMifix { get; set; }
		[DataMember]
		public int? CodLinieCmd { get; set; }
		[DataMember]
		public string SimbolCentruCost { get; set; }
		[DataMember]
		public string ExtensieLinie { get; set; }
		/// <summary>
		/// Holds one entry per series, each with its own quantity.
		/// </summary>
		[DataMember]
		public List<SaveTransferItemSerie> Serii { get; set; }
		/// <summary>
		/// Nullable here, while SaveNotaDePredareItem uses plain int fields with the same names,
		/// which are 0 when unset.
		/// </summary>
		[DataMember]
		public int? D1 { get; set; }
		[DataMember]
		public int? D2 { get; set; }
		[DataMember]
		public int? D3 { get; set; }
	}

	[DataContract]
	public class SaveTransferItemSerie
	{
		/// <summary>
		/// daca e vid, se va genera automat!
		/// </summary>
		[DataMember]
		public string Serie { get; set; }
		/// <summary>
		/// Quantity for this one series, in decimal like the parent line's Cant.
		/// </summary>
		[DataMember]
		public decimal Cant { get; set; }
		/// <summary>
		/// se va lega de input-ul transferului!
		/// </summary>
		[DataMember]
		public string SerieNIR { get; set; }
	}
}
