/*
 * Holds one public string constant, FeaturesChanged, whose value is its own name.
 */
namespace RenteRio.InventoryMobile.Core
{
    public class Messages
    {
        public const string FeaturesChanged = "FeaturesChanged";
    }
}
