/*
 * Code-behind for a XAML page compiled at build time; its constructor only loads the markup
 * layout.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StocksView : ContentPage
    {
        public StocksView()
        {
            // Builds the controls declared in the XAML, so named elements stay null until this
            // call.
            InitializeComponent();
        }
    }
}
