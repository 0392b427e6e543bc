/*
 * Model for a selectable server connection, with an identifier used to switch to it and a name
 * that ToString returns for display.
 */
using RenteRio.MVVM.Models;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class Connection : BaseModel
    {
        public string ConnectionIdentifier { get; set; }

        public string ConnectionName { get; set; }

        public override string ToString()
        {
            return ConnectionName;
        }
    }
}
