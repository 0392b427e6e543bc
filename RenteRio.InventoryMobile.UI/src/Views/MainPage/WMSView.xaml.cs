/*
 * Code-behind for a Xamarin.Forms page built from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RenteRio.InventoryMobile.UI.ViewModels.Home;

namespace RenteRio.InventoryMobile.UI.Views.MainPage;
 
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WMSView : ContentPage
{
    public WMSView()
    {
        // Loads the XAML; named elements stay null until this call.
        InitializeComponent();
    }
}
