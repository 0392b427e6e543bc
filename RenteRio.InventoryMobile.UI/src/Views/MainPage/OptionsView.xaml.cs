/*
 * Xamarin.Forms page whose content comes from its XAML, compiled at build time.
 */
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.MainPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionsView : ContentPage
    {
        public OptionsView()
        {
            // Builds the XAML-defined elements; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
