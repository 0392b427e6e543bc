/*
 * Lists a staff entry with a description, a CodWME code and an IdTina that may be null.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.Staff
{
    using global::System.Runtime.Serialization;

    public class TinaStaffContract
    {
        public string Description { get; set; }

        public int CodWME { get; set; }

        public int? IdTina { get; set; }
    }
}
