using System;

namespace RenteRio.WinMENTOR.Sdk.Entities.Comenzi
{
    /// <summary>
    /// Filter for the sales orders of one warehouse. The date ranges apply only when their By*
    /// flag is set; the nullable codes are left out when null.
    /// </summary>
    public class WMComandaHeaderRequest
    {
        public bool ByDeliveryDate { get; set; }
        public DateTime? DataLivrareFrom { get; set; }
        public DateTime? DataLivrareTo { get; set; }
        public bool ByDocumentDate { get; set; }
        public DateTime? DataDocumentFrom { get; set; }
        public DateTime? DataDocumentTo { get; set; }
        public bool DispozitieDeLivrare { get; set; }
        public string FreeText { get; set; }
        public string OwnerClientUser { get; set; }
        public int? CodClasaP { get; set; }
        public int? CodPersoana { get; set; }
    }
}
