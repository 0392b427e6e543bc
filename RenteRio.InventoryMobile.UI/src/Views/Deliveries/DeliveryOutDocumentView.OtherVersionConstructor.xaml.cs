/*
 * Builds the compiled XAML for the outgoing delivery document page, then binds it to the view
 * model that the dependency service provides.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.XamarinForms;
using RenteRio.XamarinForms.Barcode;
using RenteRio.XamarinForms.UI.Interfaces;
using RenteRio.XamarinForms.UI.Services;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Deliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryOutDocumentView : BaseContentPage, IBarcodeScanner, IHasCollectionView
    {
        public DeliveryOutDocumentView()
        {
            InitializeComponent();
            // The page's XAML bindings resolve against this view model, which the dependency
            // service returns as a global instance by default.
            BindingContext = DependencyService.Get<DeliveryOutDocumentViewModel>();
        }
    }
}
