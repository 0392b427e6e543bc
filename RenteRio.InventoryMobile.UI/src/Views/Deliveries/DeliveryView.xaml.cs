/*
 * Code-behind for a compiled XAML page whose only logic is building its declared layout.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryView : BaseContentPage
    {
        public DeliveryView()
        {
            // Creates the elements declared in the XAML; named elements stay unset until this
            // runs.
            InitializeComponent();
        }
    }
}
