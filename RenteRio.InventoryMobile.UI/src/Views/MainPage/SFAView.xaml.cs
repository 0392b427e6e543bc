/*
 * A Xamarin.Forms page whose layout is defined in compiled XAML.
 */
namespace RenteRio.InventoryMobile.UI.Views.MainPage {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class SFAView : global::Xamarin.Forms.ContentPage {
        
        public SFAView() {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
