// The layout ids MainActivity names: the other half of the Resource designer class, in the
// generated form (ids of Resources/layout/Tabbar.xml and Toolbar.xml).
namespace RenteRio.InventoryMobile.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int Tabbar = 0x7f0b0001;
            public const int Toolbar = 0x7f0b0002;
        }
    }
}
