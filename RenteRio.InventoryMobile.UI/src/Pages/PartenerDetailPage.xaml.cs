/*
 * Displays one partner's details on a compiled XAML page whose bindings read from a view model
 * built from that partner.
 */
using RenteRio.InventoryMobile.UI.ViewModels.Partners;
using RenteRio.WinMENTOR.Sdk.Entities.Firma.Parteneri;
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Pages
{
    /// <summary>
    /// Page that shows the details of a single partner.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PartenerDetailPage : BaseContentPage
    {
        public PartenerDetailPage(WMPartener partener)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the XAML-created child elements exist and inherit
            // this context.
            BindingContext = new PartenerDetailViewModel(partener);
        }
    }
}
