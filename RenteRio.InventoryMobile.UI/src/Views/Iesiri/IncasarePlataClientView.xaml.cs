/*
 * Xamarin.Forms page whose code-behind only loads its compiled XAML layout, adding no logic beyond
 * BaseContentPage.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Iesiri;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncasarePlataClientView : BaseContentPage
    {
        public IncasarePlataClientView()
        {
            // Builds the controls declared in the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
