/*
 * Code-behind for a XAML page based on BaseContentPage, with its XAML compiled at build time.
 */
using RenteRio.XamarinForms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Views.Iesiri
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchIesireView : BaseContentPage
    {
        public SearchIesireView()
        {
            // Builds the controls declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
