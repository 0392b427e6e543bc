/*
 * Dialog whose layout comes from compiled XAML; clicking its button closes it, passing false to
 * the base dialog's Close.
 */
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoBonDeConsumCmd : BaseDialog
    {
        public InfoBonDeConsumCmd()
        {
            // Builds the XAML-defined controls; it must run before any of them are used.
            InitializeComponent();
        }

        void Button_Clicked(object sender, System.EventArgs e)
        {
            Close(false);
        }
    }
}
