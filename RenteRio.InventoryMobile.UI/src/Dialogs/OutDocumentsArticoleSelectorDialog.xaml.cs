/*
 * Shows a picker dialog listing the delivery out-document lines it is given, so the user can
 * choose which document line matches an article that was just identified.
 */
using Xamarin.Forms.Xaml;
using RenteRio.InventoryMobile.UI.ViewModels.Deliveries;
using RenteRio.XamarinForms;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutDocumentsArticoleSelectorDialog : RenteRio.XamarinForms.BasePickerDialog
    {
        public OutDocumentsArticoleSelectorDialog(RenteRio.InventoryMobile.UI.ViewModels.Deliveries.DeliveryOutDocumentItemViewModel[] items) :
            base(DialogIcon.Information, "Articol idetificat.\nSelectați linia document corespunzătoare", false, false)
        {
            InitializeComponent();

            // The array passed in becomes the dialog's list of choices, set after the XAML
            // components are initialized.
            ItemsSource = items;
        }
    }
}
