/*
 * A resource dictionary, compiled from its XAML at build time, whose constructor loads the
 * markup's resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DarkTheme : ResourceDictionary
    {
        public DarkTheme()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
