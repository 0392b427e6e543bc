/*
 * Xamarin.Forms page code-behind whose XAML is compiled at build time.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Receptions;
using Xamarin.Forms.Xaml;


namespace RenteRio.InventoryMobile.UI.Views.Receptions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReceptionsPage
    {
        public ReceptionsPage()
        {
            // Builds the XAML-declared view, so it must run before any element is used.
            InitializeComponent();
        }
    }
}
