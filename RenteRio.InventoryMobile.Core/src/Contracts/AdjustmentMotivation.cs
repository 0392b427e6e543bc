/*
 * Model for an adjustment reason with a name and a print flag, where the overridden ID property
 * reads and writes the same value as Id.
 */
using RenteRio.MVVM.Models;

namespace RenteRio.InventoryMobile.Core.Contracts
{
    public class AdjustmentMotivation : BaseModel
    {
        public override int ID
        {
            get => Id;
            set => Id = value;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public bool DoPrint { get; set; }
    }
}
