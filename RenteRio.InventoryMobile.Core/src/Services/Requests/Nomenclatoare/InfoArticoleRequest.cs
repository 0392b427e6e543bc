/*
 * Nests six lookup values under the JSON key p. The outer constructor forwards its arguments
 * unchanged and in order to the contract constructor. Both parameterless constructors leave
 * Request, or the contract's fields, unset.
 */
using Newtonsoft.Json;


namespace RenteRio.InventoryMobile.Core.Services.Requests.Nomenclatoare;

public class InfoArticoleRequest
{
    public InfoArticoleRequest() { }

    /// <summary>
    /// Three adjacent string parameters share a type, so swapped arguments compile without any
    /// error.
    /// </summary>
    public InfoArticoleRequest(int codFirma, int codSubunitate, string denumire, string codIntern, string codExtern, int? codArticol)
    {
        this.Request = new InfoArticoleRequestContract(codFirma, codSubunitate, denumire, codIntern, codExtern, codArticol);
    }

    [JsonProperty("p")]
    public InfoArticoleRequestContract Request { get; set; }

    /// <summary>
    /// Has no JsonProperty attributes, so the keys follow default naming. CodArticol stays null
    /// when it is not given.
    /// </summary>
    public class InfoArticoleRequestContract
    {
        public int CodFirma { get; set; }
        public int CodSubunitate { get; set; }
        public string Denumire { get; set; }
        public string CodIntern { get; set; }
        public string CodExtern { get; set; }
        public int? CodArticol { get; set; }

        public InfoArticoleRequestContract() { }

        public InfoArticoleRequestContract(int codFirma, int codSubunitate, string denumire, string codIntern, string codExtern, int? codArticol)
        {
            this.CodFirma = codFirma;
            this.CodSubunitate = codSubunitate;
            this.Denumire = denumire;
            this.CodIntern = codIntern;
            this.CodExtern = codExtern;
            this.CodArticol = codArticol;
        }
    }
}
