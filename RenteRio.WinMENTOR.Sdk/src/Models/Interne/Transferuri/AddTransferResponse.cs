/*
 * Carries the reply to adding transfers: on top of the Response base it lists one entry per
 * imported document, with its number, series, operated flag and transfer code.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.Sdk.Models.Interne.Transferuri
{
    [DataContract]
	public class AddTransferResponse : Response
	{
		[DataContract]
		public class DocumentImportat
		{
			[DataMember]
			public int Numar { get; set; }
			[DataMember]
			public string Serie { get; set; }
			[DataMember]
			public bool Operat { get; set; }
			[DataMember]
			public int CodTransf { get; set; }
		}

		[DataMember]
		public List<DocumentImportat> DocumenteImportate { get; set; }
	}
}
