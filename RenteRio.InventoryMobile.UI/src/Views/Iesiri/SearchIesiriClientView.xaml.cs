/*
 * Code-behind for a Xamarin.Forms page built from compiled XAML; the constructor only loads that
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchIesiriClientView : RenteRio.XamarinForms.BaseContentPage
    {
        public SearchIesiriClientView ()
        {
            // Named XAML elements stay null until this call returns.
            InitializeComponent ();
        }
    }
}
