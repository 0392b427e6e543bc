/*
 * Nests seven search values under the JSON key p. The contract is either built by the
 * parameterized constructor or assigned later. The parameterless constructors leave Request null,
 * and leave the contract's fields null or zero.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class ArticoleDetaliateRequest
{
	public ArticoleDetaliateRequest(){}

	/// <summary>
	/// The first parameter, named cod, is passed as codFirma and therefore lands in CodFirma. The
	/// other six arguments keep their positions when forwarded.
	/// </summary>
	public ArticoleDetaliateRequest(int cod, int codSubunitate, string denumire, string codIntern, string codExtern, int? codArticol, int? codGestiune)
	{
		Request = new ArticolDetaliatContract(cod, codSubunitate, denumire, codIntern, codExtern, codArticol, codGestiune);
	}

	[JsonProperty("p")]
	public ArticolDetaliatContract Request{ get; set; }

	/// <summary>
	/// Has no JsonProperty attributes, so the keys follow default naming. CodArticol and
	/// CodGestiune stay null when not given.
	/// </summary>
	public class ArticolDetaliatContract
	{
        public int CodFirma { get; set; }
        public int CodSubunitate { get; set; }
        public string Denumire { get; set; }
        public string CodIntern { get; set; }
        public string CodExtern { get; set; }
        public int? CodArticol { get; set; }
		public int? CodGestiune { get; set; }

		public ArticolDetaliatContract() { }
		public ArticolDetaliatContract(int codFirma, int codSubunitate, string denumire, string codIntern, string codExtern, int? codArticol, int? codGestiune)
		{
			CodFirma = codFirma;
			CodSubunitate = codSubunitate;
			Denumire = denumire;
			CodIntern = codIntern;
			CodExtern = codExtern;
			CodArticol = codArticol;
			CodGestiune = codGestiune;
		}
	}
}
